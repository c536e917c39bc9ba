/*
 * Runs code on behalf of an object whose address is held in S1. When Pgxp.CpuTracking is on, each
 * register or memory step is also reported to PgxpCpu using MIPS register numbers (4 is A0, 17 is
 * S1, 31 is RA). func_80108DF4 passes the object to func_80107DFC and then continues in
 * func_8010A6D4. func_80108F1C passes it to func_80106CF8 and stores the result at offset 172; a
 * zero result continues in func_801091C4. Otherwise it updates a global counter, picks one of two
 * byte tables, copies bytes from that table into global halfwords, and measures how far the
 * object's scaled position lies from a pair of global halfwords, taking one of two exits depending
 * on whether that distance is zero.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108DF4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // RA is given a fixed return address before the call, so the callee sees the link value it
        // would get from a real call.
        c.RA = 2148568572;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_stage5.func_80107DFC(c, m);
        // When func_80107DFC returns, control goes straight on into func_8010A6D4 with the
        // registers that call left behind.
        CastlevaniaChronicles_stage5.func_8010A6D4(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108F1C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148568868;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // V0 from func_80106CF8 chooses the path, and both paths store it at offset 172 first.
        CastlevaniaChronicles_stage5.func_80106CF8(c, m);
        if (c.V0 == 0) {
            mem.WriteU32(c.S1 + 172, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 172, c.V0);
            // A zero result ends this block, and the work continues in func_801091C4.
            CastlevaniaChronicles_stage5.func_801091C4(c, m);
            return;
        }
        mem.WriteU32(c.S1 + 172, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 172, c.V0);
        // 2148663296 is a shared base, and the globals used below are reached by negative offsets
        // from it.
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = mem.ReadU32(c.S1 + 176);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 176, c.V1);
        c.A0 = mem.ReadU8(c.V0 - 19484);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        uint tmp = c.V1;
        // Masking with 65023 clears only bit 9 (value 512) of the word at offset 176 and keeps
        // every other bit.
        c.V1 = c.V1 & 65023;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65023, c.V1, tmp);
        tmp = c.A0;
        c.A0 = c.A0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, tmp);
        mem.WriteU32(c.S1 + 176, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 176, c.V1);
        // The counter is stored back as a single byte, so a value of 255 wraps to 0.
        mem.WriteU8(c.V0 - 19484, (byte)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19484, c.A0);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint address = c.V0 - 19536;
        // ReadU16 zero-extends the halfword, and the shift by 8 puts it on the same scale as the
        // field at offset 92, which is later divided by 256. For example, 3 becomes 768.
        c.V0 = mem.ReadU16(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0);
        c.V1 = mem.ReadU32(c.S1 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92, c.V1);
        tmp = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, tmp);
        tmp = c.V0;
        uint tmp2 = c.V1;
        c.V0 = (uint)(((int)tmp < (int)tmp2) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp, tmp2);
        // Signed test: with a shifted value of 768, a field of 800 takes the else branch and the
        // table at -6824, while a field of 768 or less takes the table at -6820.
        if (c.V0 == 0) {
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint delayV12 = c.V1;
            c.V0 = c.V1 - 6820;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-6820, c.V0, delayV12);
            c.A2 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // The chosen table's address is kept in the global at -19524 so it can be read back
            // below, and A1 and A2 keep the base for the later global offsets.
            mem.WriteU32(c.A2 - 19524, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 - 19524, c.V0);
            c.V0 = mem.ReadU8(c.V1 - 6820);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        } else {
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint delayV1 = c.V1;
            c.V0 = c.V1 - 6824;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-6824, c.V0, delayV1);
            c.A2 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            mem.WriteU32(c.A2 - 19524, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 - 19524, c.V0);
            c.V0 = mem.ReadU8(c.V1 - 6824);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        c.V1 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The index halfword at -19466 is set to 0 just before it is read back, so the pair read
        // below is always the first two bytes of the chosen table.
        mem.WriteU16(c.A1 - 19466, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 - 19466, 0);
        tmp = c.V0;
        // Bit 7 (128) of the table's first byte decides whether the byte at offset 6 is flipped;
        // either way A0, which holds 1, is stored to the halfword at -19516.
        c.V0 = c.V0 & 128;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 128, c.V0, tmp);
        if (c.V0 == 0) {
            mem.WriteU16(c.V1 - 19516, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19516, c.A0);
        } else {
            mem.WriteU16(c.V1 - 19516, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19516, c.A0);
            c.V0 = mem.ReadU8(c.S1 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint old = c.V0;
            uint old2 = c.A0;
            // An unsigned compare with 1 gives the byte's logical inverse: 0 becomes 1 and any
            // nonzero value becomes 0.
            c.V0 = (uint)((old < old2) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 4, c.V0, old, old2);
            mem.WriteU8(c.S1 + 6, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
        }
        // The index is read sign-extended and doubled because each entry is two bytes, then added
        // to the table address.
        c.V0 = (uint)(short)mem.ReadU16(c.A1 - 19466);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 19466, c.V0);
        c.V1 = mem.ReadU32(c.A2 - 19524);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 - 19524, c.V1);
        tmp = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, tmp);
        tmp = c.V0;
        tmp2 = c.V1;
        c.V0 = tmp + tmp2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp, tmp2);
        c.A0 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V1 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The entry's first byte goes to the halfword at -19532 and its second byte to the one at
        // -19518.
        mem.WriteU16(c.V1 - 19532, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19532, c.A0);
        c.V1 = mem.ReadU8(c.V0 + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU16(c.V0 - 19518, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19518, c.V1);
        c.A0 = mem.ReadU32(c.S1 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 88, c.A0);
        // Adding 255 to a negative value before the arithmetic shift by 8 makes the division by
        // 256 round toward zero. For example, -300 becomes -45, which shifts to -1, where a plain
        // shift would give -2.
        if ((int)c.A0 < 0) {
            tmp = c.A0;
            c.A0 = c.A0 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)255, c.A0, tmp);
        }
        c.A1 = mem.ReadU32(c.S1 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 92, c.A1);
        // The field at offset 92 is rounded the same way, but its shift is done only after the two
        // global halfwords are loaded.
        if ((int)c.A1 >= 0) {
            tmp = c.A0;
            c.A0 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, tmp);
        } else {
            tmp = c.A0;
            c.A0 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, tmp);
            tmp = c.A1;
            c.A1 = c.A1 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)255, c.A1, tmp);
        }
        c.S0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.S2 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        c.A2 = mem.ReadU16(c.S0 - 19538);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 - 19538, c.A2);
        c.A3 = mem.ReadU16(c.S2 - 19536);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S2 - 19536, c.A3);
        tmp = c.A1;
        c.A1 = (uint)((int)c.A1 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, tmp);
        c.RA = 2148569128;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80012B8C gets the scaled position in A0 and A1 and the global halfwords at -19538
        // and -19536 in A2 and A3; its V0 becomes the first argument of func_8001468C.
        CastlevaniaChronicles_main.func_80012B8C(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        tmp = c.SP;
        // A1 and A2 point at stack halfwords at SP+32 and SP+34, which are read back after the
        // call.
        c.A1 = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, tmp);
        tmp = c.SP;
        c.A2 = c.SP + 34;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)34, c.A2, tmp);
        c.RA = 2148569144;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001468C(c, m);
        // The scaled x is rebuilt from memory, because the call left V0 and A0 changed; S0 and S2
        // still hold the global base.
        c.V0 = mem.ReadU32(c.S1 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
        if ((int)c.V0 < 0) {
            tmp = c.V0;
            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp);
        }
        tmp = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp);
        c.V1 = mem.ReadU16(c.S0 - 19538);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 - 19538, c.V1);
        c.A0 = mem.ReadU32(c.S1 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 92, c.A0);
        tmp = c.V0;
        tmp2 = c.V1;
        // dx is scaled x minus the global at -19538, and a negative result is negated to make it
        // absolute.
        c.V0 = tmp - tmp2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp, tmp2);
        if ((int)c.V0 >= 0) {
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        } else {
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            uint r0 = 0;
            tmp2 = c.A1;
            c.A1 = r0 - tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, r0, tmp2);
        }
        if ((int)c.A0 < 0) {
            tmp = c.A0;
            c.A0 = c.A0 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)255, c.A0, tmp);
        }
        c.V0 = mem.ReadU16(c.S2 - 19536);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 - 19536, c.V0);
        tmp = c.A0;
        c.V1 = (uint)((int)c.A0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, tmp);
        tmp = c.V1;
        tmp2 = c.V0;
        // dy is scaled y minus the global at -19536, made absolute in the same way.
        c.V1 = tmp - tmp2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tmp, tmp2);
        if ((int)c.V1 < 0) {
            uint r0 = 0;
            tmp2 = c.V1;
            c.V1 = r0 - tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, r0, tmp2);
        }
        tmp = c.V1;
        tmp2 = c.A1;
        // If |dy| < |dx|, A1 keeps |dx| and the halfword at SP+32 is used; otherwise A1 takes |dy|
        // and SP+34 is used. A1 therefore ends as the larger distance, and ties go to y. For
        // example, |dx|=5 and |dy|=3 give A1=5 with A0 from SP+32.
        c.V0 = (uint)(((int)tmp < (int)tmp2) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, tmp, tmp2);
        if (c.V0 != 0) {
            c.A0 = (uint)(short)mem.ReadU16(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 32, c.A0);
        } else {
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            c.A0 = (uint)(short)mem.ReadU16(c.SP + 34);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 34, c.A0);
        }
        // A0 is made absolute, and V1 takes the larger distance.
        if ((int)c.A0 >= 0) {
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
        } else {
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
            uint r0 = 0;
            tmp2 = c.A0;
            c.A0 = r0 - tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, r0, tmp2);
        }
        // A nonzero distance is moved into the upper half of V0, and the dispatcher continues at
        // the fixed address.
        if (c.V1 != 0) {
            tmp = c.V1;
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, tmp);
            Dispatcher.Call(c, m, 2148569308);
            return;
        }
        tmp = c.V1;
        c.V0 = c.V1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, tmp);
        // A zero distance means the object sits on the global point: the words at offsets 140 and
        // 156 are cleared, the halfword at 86 is set to 1, and the work continues in
        // func_80109174.
        c.V1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.S1 + 140, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 140, 0);
        mem.WriteU32(c.S1 + 156, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 156, 0);
        mem.WriteU16(c.S1 + 86, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        CastlevaniaChronicles_stage5.func_80109174(c, m);
    }
}
