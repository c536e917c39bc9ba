/*
 * Three routines that work on the emulated CPU context and memory, with each register or memory
 * step mirrored to PgxpCpu whenever Pgxp.CpuTracking is on. func_8010C078 passes two stack
 * halfword slots to func_8001468C, then turns each slot into a scaled value and stores it in a
 * global. func_8010C0D0 tests a global state halfword for 3. When it matches, it seeds a block of
 * globals from a byte table, sets a flag in the object passed in A0 and returns 1 in V0; otherwise
 * it returns 0. func_8010C150 calls func_80028638 with an object's fields, then may forward to
 * func_8010A9B0, possibly with the halfword that func_8010C0D0 stored at 0x8011B3B4.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage5 {
    /// <summary>
    /// Reads a global halfword into A0 and calls func_8001468C with A1 and A2 pointing at the
    /// halfword slots SP+16 and SP+18. It then stores two derived offsets from those slots into
    /// adjacent globals.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010C078(CpuContext c, IMemory m) {
        // m must be a PSMemory at run time, or this cast throws InvalidCastException.
        var p = (PSMemory)m;
        {
            uint sp_ = c.SP;
            c.SP = c.SP - 32u;
            // The leading numbers handed to PgxpCpu are register indices that match the fields
            // written: 29 with SP, 31 with RA, 2 with V0, and so on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, sp_);
        }
        // 2148663296 is 0x80120000; the negative offsets below pick globals from it, e.g. -19560
        // gives 0x8011B398.
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
            uint sp_ = c.SP;
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)(16)), c.A1, sp_);
        }
        c.A0 = p.ReadU16((uint)(c.V0 + (-19560)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 - 19560u, c.A0);
        p.WriteU32((uint)(c.SP + 24), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        {
            uint sp_ = c.SP;
            c.A2 = c.SP + 18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)(18)), c.A2, sp_);
        }
        c.RA = 2148581524u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001468C(c, m);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = p.ReadU16((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 16u, c.V0);
        c.RA = p.ReadU32((uint)(c.SP + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        {
            uint sa_ = c.V0;
            // The shift left by 16 and the arithmetic shift right by 25 keep bits 15..9 of the
            // slot as a signed value. For example, 0x0400 becomes 2 and 0xFE00 becomes -1,
            // whatever the upper bits held after the zero-extending ReadU16.
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, sa_);
        }
        {
            uint sa_ = c.V0;
            c.V0 = (uint)((int)c.V0 >> 25);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 25, c.V0, sa_);
        }
        {
            uint imm_ = c.V0;
            // Adding 128 gives 130 and 127 for those two examples; the low 16 bits go to
            // 0x8011B3AE.
            c.V0 = c.V0 + 128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(128)), c.V0, imm_);
        }
        p.WriteU16((uint)(c.V1 + (-19538)), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19538u, c.V0);
        c.V0 = p.ReadU16((uint)(c.SP + 18));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 18u, c.V0);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        {
            uint sa_ = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, sa_);
        }
        {
            uint sa_ = c.V0;
            c.V0 = (uint)((int)c.V0 >> 25);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 25, c.V0, sa_);
        }
        {
            uint imm_ = c.V0;
            // The second slot is handled the same way but biased by 112 and stored at 0x8011B3B0.
            c.V0 = c.V0 + 112;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(112)), c.V0, imm_);
        }
        p.WriteU16((uint)(c.V1 + (-19536)), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19536u, c.V0);
        {
            uint sp_ = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, sp_);
        }
    }
    /// <summary>
    /// Returns V0 = 1 and initialises shared globals only when the halfword at 0x8011B3B6 equals 3;
    /// any other value returns 0 and writes no memory. A0 is an object pointer whose word at offset
    /// 116 may be modified.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010C0D0(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        // A0 is reused for the state value, so the object pointer is kept in A3.
        c.A3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = p.ReadU16((uint)(c.V0 + (-19530)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 - 19530u, c.A0);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.A0 != c.V0) {
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        } else {
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
            // Writes byte 1 to 0x8011B3E4. The next store writes A0 to 0x8011B3E5, and A0 is
            // always 3 on this path.
            p.WriteU8((uint)(c.V1 + (-19484)), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 19484u, c.V0);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            p.WriteU8((uint)(c.V0 + (-19483)), (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19483u, c.A0);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            {
                uint imm_ = c.A0;
                // A1 = 0x80110000 - 6836 = 0x8010E54C. This table address is kept as a word at
                // 0x8011B3BC.
                c.A1 = c.A0 + unchecked((uint)(-6836));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, unchecked((short)(-6836)), c.A1, imm_);
            }
            p.WriteU32((uint)(c.V0 + (-19524)), (uint)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 - 19524u, c.A1);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            p.WriteU16((uint)(c.V0 + (-19466)), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19466u, 0u);
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
            p.WriteU16((uint)(c.V1 + (-19516)), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19516u, c.V0);
            // A0 - 6836 is the same address as A1, so this reads the first table byte. It is
            // stored as a halfword at 0x8011B3B4, which func_8010C150 later loads as its handler
            // argument.
            c.V1 = p.ReadU8((uint)(c.A0 + unchecked((uint)(-6836))));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            p.WriteU16((uint)(c.V0 + (-19532)), (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19532u, c.V1);
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = p.ReadU32((uint)(c.A3 + 116));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 116u, c.V0);
            // The second table byte (A1 + 1) goes to the halfword at 0x8011B3C2.
            c.A0 = p.ReadU8((uint)(c.A1 + 1));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            {
                uint imm_ = c.V0;
                // The object's word at offset 116 is read, has bit 0x8000 set and is written back;
                // other bits are kept.
                c.V0 = c.V0 | 32768u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(32768)), c.V0, imm_);
            }
            p.WriteU16((uint)(c.V1 + (-19518)), (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19518u, c.A0);
            p.WriteU32((uint)(c.A3 + 116), (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 116u, c.V0);
        }
        c.V0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
    }
    /// <summary>
    /// S1 keeps the caller's A0 and S0 keeps the object pointer passed in A1, so both survive the
    /// call to func_80028638.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010C150(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        {
            uint sp_ = c.SP;
            c.SP = c.SP - 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-80)), c.SP, sp_);
        }
        p.WriteU32((uint)(c.SP + 68), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        p.WriteU32((uint)(c.SP + 64), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        {
            uint sp_ = c.SP;
            c.A2 = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)(56)), c.A2, sp_);
        }
        p.WriteU32((uint)(c.SP + 72), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72u, c.RA);
        // func_80028638 receives the object's words at offsets 88 and 92, plus pointers to the
        // stack slots SP+56 and SP+60.
        c.A0 = p.ReadU32((uint)(c.S0 + 88));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
        c.A1 = p.ReadU32((uint)(c.S0 + 92));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
        {
            uint sp_ = c.SP;
            c.A3 = c.SP + 60;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)(60)), c.A3, sp_);
        }
        c.RA = 2148581756u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // The byte at object offset 8 selects the path. 0 always calls the handler, 1 calls it
        // only when bit 0 of the halfword at offset 84 is clear, and any other value skips it.
        c.V1 = p.ReadU8((uint)(c.S0 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        bool callHandler = false;
        if (c.V1 == 0u) {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Sign-extends the halfword at 0x8011B3B4; for example, a stored 0xFFFF arrives as -1.
            c.A2 = (uint)(short)p.ReadU16((uint)(c.V0 + (-19532)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 - 19532u, c.A2);
            callHandler = true;
        } else {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.V0 = p.ReadU16((uint)(c.S0 + 84));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                {
                    uint imm_ = c.V0;
                    c.V0 = c.V0 & 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(1)), c.V0, imm_);
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                if (c.V0 == 0u) {
                    // On the byte-1 path the third argument is the object's word at offset 132.
                    c.A2 = p.ReadU32((uint)(c.S0 + 132));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 132u, c.A2);
                    callHandler = true;
                }
            }
        }
        // Both paths call func_8010A9B0 with A0 = the caller's original A0, A1 = the object and A2
        // = the value their branch selected.
        if (callHandler) {
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148581832u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010A9B0(c, m);
        }
        c.RA = p.ReadU32((uint)(c.SP + 72));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72u, c.RA);
        c.S1 = p.ReadU32((uint)(c.SP + 68));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        c.S0 = p.ReadU32((uint)(c.SP + 64));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        {
            uint sp_ = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(80)), c.SP, sp_);
        }
    }
}
