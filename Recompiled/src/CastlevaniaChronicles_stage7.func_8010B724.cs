/*
 * Runs one update step on the object whose address is in S2, with CpuContext registers as inputs
 * and outputs and every load and store going through PSMemory. When V1 equals 1, it resets a set
 * of global halfwords and words, sets bit 0x2000 in the flag word at S2+144, and copies two bytes
 * from a record reached through a global pointer. Otherwise it may clear byte S5+3 when two global
 * halfwords read 3 and 8. Both paths then set byte S2+6, bump a counter, call three helpers on S2
 * in fixed order, mirror flag bit 0x1000 into a global byte, and pop the stack frame. When
 * CpuTracking is on, each register or memory change is followed by a matching Pgxp call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
// DISABLE_AUTO_USING_BEGIN
using ImGuiNET;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
// DISABLE_AUTO_USING_END

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B724(CpuContext c,IMemory m ) {
        var mem = (PSMemory)m;
        c.V0 = 0x00000001;
        if (CpuTracking) Const(2, c.V0);
        // V1 is caller input, and only the value 1 takes the reset path. For example, V1 = 2 jumps
        // to L_8010B750 with V0 already holding the 0x80120000 base that code needs.
        if(c.V1 != c.V0) {
            c.V0 = 0x80120000;
            if(CpuTracking) Lui(2, c.V0);
            goto L_8010B750;
        }
        c.V0 = 0x80120000;
        if(CpuTracking) Lui(2, c.V0);
        c.V0 = 0x80120000;
        if(CpuTracking) Lui(2, c.V0);
        c.V1 = 0x80120000;
        if(CpuTracking) Lui(3, c.V1);
        // Global stores use 0x80120000 plus a signed offset; for example, -526 addresses
        // 0x8011FDF2.
        mem.WriteU16((uint)(c.V0 - 526), 0);
        if(CpuTracking) Sh(0, (c.V0 - 526), 0x00000000);
        c.V0 = 0x00000080;
        if (CpuTracking) Const(2, c.V0);
        mem.WriteU16((uint)(c.V1 - 544), (ushort)c.V0);
        if(CpuTracking) Sh(2, (c.V1 - 544), c.V0);
        c.V0 = 0x80120000;
        if(CpuTracking) Lui(2, c.V0);
        c.V1 = 0x00010000;
        if(CpuTracking) Lui(3, c.V1);
        // Clearing S2+5 here means the test at L_8010B7B4 sees 0 on this path and falls through to
        // L_8010B7F0.
        mem.WriteU8((uint)(c.S2 + 5), 0);
        if(CpuTracking) InvalidateMem((c.S2 + 5), 0x00000000);
        // The same value, 0x10000, is stored into two adjacent words, at 0x80120000+3328 and
        // +3332.
        mem.WriteU32((uint)(c.V0 + 3328), c.V1);
        if(CpuTracking) Sw(3, (c.V0 + 3328), c.V1);
        c.V0 = 0x80120000;
        if(CpuTracking) Lui(2, c.V0);
        mem.WriteU32((uint)(c.V0 + 3332), c.V1);
        if(CpuTracking) Sw(3, (c.V0 + 3332), c.V1);
        // The flag word is read here and written back later with bit 0x2000 set, so its other bits
        // keep their values.
        c.V0 = mem.ReadU32((uint)(c.S2 + 144));
        if(CpuTracking) Lw(2, (c.S2 + 144), c.V0);
        c.V1 = 0x80120000;
        if(CpuTracking) Lui(3, c.V1);
        mem.WriteU16((uint)(c.V1 - 524), 0);
        if(CpuTracking) Sh(0, (c.V1 - 524), 0x00000000);
        c.V1 = 0x80120000;
        if(CpuTracking) Lui(3, c.V1);
        mem.WriteU16((uint)(c.S2 + 86), 0);
        if(CpuTracking) Sh(0, (c.S2 + 86), 0x00000000);
        mem.WriteU16((uint)(c.A1 + 3324), 0);
        if(CpuTracking) Sh(0, (c.A1 + 3324), 0x00000000);
        var temp_v0 = c.V0;
        c.V0 = c.V0 | 0x00002000;
        if(CpuTracking) Ori(2, 2, 0x2000, c.V0, temp_v0);
        mem.WriteU32((uint)(c.S2 + 144), c.V0);
        if(CpuTracking) Sw(2, (c.S2 + 144), c.V0);
        c.V0 = 0x80110000;
        if(CpuTracking) Lui(2, c.V0);
        // A0 becomes a pointer loaded from a global word. The record's first byte is widened into
        // the word at S2+116, and its second byte goes to the halfword at A2+3300.
        c.A0 = mem.ReadU32((uint)(c.V0 + 31052));
        if(CpuTracking) Lw(4, (c.V0 + 31052), c.A0);
        c.V0 = 0x00000004;
        if (CpuTracking) Const(2, c.V0);
        mem.WriteU16((uint)(c.V1 - 538), (ushort)c.V0);
        if(CpuTracking) Sh(2, (c.V1 - 538), c.V0);
        c.V0 = mem.ReadU8((uint)(c.A0 + 0));
        // Byte loads invalidate the tracked register instead of recording a load.
        if(CpuTracking) Invalidate(2);
        mem.WriteU32((uint)(c.S2 + 116), c.V0);
        if(CpuTracking) Sw(2, (c.S2 + 116), c.V0);
        c.V0 = mem.ReadU8((uint)(c.A0 + 1));
        if(CpuTracking) Invalidate(2);
        mem.WriteU32((uint)(c.S2 + 148), 0x00000000);
        if(CpuTracking) Sw(0, (c.S2 + 148), 0x00000000);
        mem.WriteU16((uint)(c.A2 + 3300), (ushort)c.V0);
        if(CpuTracking) Sh(2, (c.A2 + 3300), c.V0);
        goto L_8010B7B4;
        L_8010B750:
        c.V1 = (uint)(short)mem.ReadU16((uint)(c.V0 + 3324));
        if(CpuTracking) Lh(3, (c.V0 + 3324), c.V1);
        c.V0 = 0x00000003;
        if (CpuTracking) Const(2, c.V0);
        if(c.V1 != c.V0) {
            c.V0 = 0x80120000;
            if(CpuTracking) Lui(2, c.V0);
            goto L_8010B7B4;
        }
        c.V0 = 0x80120000;
        if(CpuTracking) Lui(2, c.V0);
        c.V1 = (uint)(short)mem.ReadU16((uint)(c.V0 + 3300));
        if(CpuTracking) Lh(3, (c.V0 + 3300), c.V1);
        c.V0 = 0x00000008;
        if (CpuTracking) Const(2, c.V0);
        if(c.V1 != c.V0) {
            goto L_8010B7B4;
        }
        mem.WriteU8((uint)(c.S5 + 3), 0);
        if(CpuTracking) InvalidateMem((c.S5 + 3), 0x00000000);
        L_8010B7B4:
        c.V0 = mem.ReadU8((uint)(c.S2 + 5));
        if(CpuTracking) Invalidate(2);
        var temp_v0_2 = c.V0;
        c.V0 = c.V0 - 0x00000002;
        if(CpuTracking) Addi(2, 2, -2, c.V0, temp_v0_2);
        var temp_v1 = c.V0;
        c.V0 = (c.V0 < 0x00000002 ? 1u : 0u);
        if(CpuTracking) Sltiu(2, 2, 2, c.V0, temp_v1);
        if(c.V0 == 0) {
            c.V0 = 0x00000001;
            if (CpuTracking) Const(2, c.V0);
            goto L_8010B7F0;
        }
        c.V0 = 0x00000001;
        if (CpuTracking) Const(2, c.V0);
        // When the state is 2 or 3, a byte of 1 at S2+10 skips the S2+6 update and leaves that
        // byte unchanged.
        c.V1 = mem.ReadU8((uint)(c.S2 + 10));
        if(CpuTracking) Invalidate(3);
        if(c.V1 == c.V0) {
            goto L_8010B824;
        }
        L_8010B7F0:
        c.V0 = 0x80060000;
        if(CpuTracking) Lui(2, c.V0);
        c.V1 = mem.ReadU32((uint)(c.S2 + 88));
        if(CpuTracking) Lw(3, (c.S2 + 88), c.V1);
        var address = (uint)(c.V0 - 22520);
        c.V0 = mem.ReadU32(address);
        if(CpuTracking) Lw(2, address, c.V0);
        var temp_v0_3 = c.V0;
        var temp_v1_2 = c.V1;
        // Signed compare: S2+6 becomes 0 when the global word is less than S2+88, and 1 otherwise.
        // For example, global 5 against field 7 gives 0, and 7 against 7 gives 1.
        c.V0 = ((int)temp_v0_3 < (int)temp_v1_2 ? 1u : 0u);
        if(CpuTracking) Slt(2, 2, 3, c.V0, temp_v0_3, temp_v1_2);
        if(c.V0 != 0) {
            c.V0 = 0x00000001;
            if (CpuTracking) Const(2, c.V0);
            goto L_8010B81C;
        }
        c.V0 = 0x00000001;
        if (CpuTracking) Const(2, c.V0);
        mem.WriteU8((uint)(c.S2 + 6), (byte)c.V0);
        if(CpuTracking) InvalidateMem((c.S2 + 6), c.V0);
        goto L_8010B824;
        L_8010B81C:
        mem.WriteU8((uint)(c.S2 + 6), 0);
        if(CpuTracking) InvalidateMem((c.S2 + 6), 0x00000000);
        L_8010B824:
        c.V0 = mem.ReadU32((uint)(c.S2 + 176));
        if(CpuTracking) Lw(2, (c.S2 + 176), c.V0);
        var temp_v0_4 = c.V0;
        c.V0 = c.V0 + 0x00000001;
        if(CpuTracking) Addi(2, 2, 1, c.V0, temp_v0_4);
        mem.WriteU32((uint)(c.S2 + 176), c.V0);
        if(CpuTracking) Sw(2, (c.S2 + 176), c.V0);
        // Each helper receives S2 in A0 and a fixed return address in RA, and the helpers run in
        // this order. The flag word at S2+144 is read only after all three have returned.
        c.A0 = c.S2;
        if(CpuTracking) Move(4, 18, c.A0);
        c.RA = 0x8010BE50;
        if(CpuTracking) Const(31, c.RA);
        func_80109264(c,m);
        c.A0 = c.S2;
        if(CpuTracking) Move(4, 18, c.A0);
        c.RA = 0x8010BE58;
        if(CpuTracking) Const(31, c.RA);
        func_801090C0(c,m);
        c.A0 = c.S2;
        if(CpuTracking) Move(4, 18, c.A0);
        c.RA = 0x8010BE60;
        if(CpuTracking) Const(31, c.RA);
        func_8010A174(c,m);
        // Bit 0x1000 of the flags becomes a 0 or 1 byte at 0x80120000-532.
        c.V0 = mem.ReadU32((uint)(c.S2 + 144));
        if(CpuTracking) Lw(2, (c.S2 + 144), c.V0);
        var temp_v0_5 = c.V0;
        c.V0 = c.V0 & 0x00001000;
        if(CpuTracking) Andi(2, 2, 0x1000, c.V0, temp_v0_5);
        if(c.V0 == 0) {
            c.V1 = 0x80120000;
            if(CpuTracking) Lui(3, c.V1);
            goto L_8010B8B0;
        }
        c.V1 = 0x80120000;
        if(CpuTracking) Lui(3, c.V1);
        c.V0 = 0x00000001;
        if (CpuTracking) Const(2, c.V0);
        mem.WriteU8((uint)(c.V1 - 532), (byte)c.V0);
        if(CpuTracking) InvalidateMem((c.V1 - 532), c.V0);
        goto L_8010B8BC;
        L_8010B8B0:
        c.V0 = 0x80120000;
        if(CpuTracking) Lui(2, c.V0);
        mem.WriteU8((uint)(c.V0 - 532), 0);
        if(CpuTracking) InvalidateMem((c.V0 - 532), 0x00000000);
        L_8010B8BC:
        c.RA = mem.ReadU32((uint)(c.SP + 48));
        if(CpuTracking) Lw(31, (c.SP + 48), c.RA);
        c.S5 = mem.ReadU32((uint)(c.SP + 44));
        if(CpuTracking) Lw(21, (c.SP + 44), c.S5);
        c.S4 = mem.ReadU32((uint)(c.SP + 40));
        if(CpuTracking) Lw(20, (c.SP + 40), c.S4);
        c.S3 = mem.ReadU32((uint)(c.SP + 36));
        if(CpuTracking) Lw(19, (c.SP + 36), c.S3);
        c.S2 = mem.ReadU32((uint)(c.SP + 32));
        if(CpuTracking) Lw(18, (c.SP + 32), c.S2);
        c.S1 = mem.ReadU32((uint)(c.SP + 28));
        if(CpuTracking) Lw(17, (c.SP + 28), c.S1);
        c.S0 = mem.ReadU32((uint)(c.SP + 24));
        if(CpuTracking) Lw(16, (c.SP + 24), c.S0);
        var temp_sp = c.SP;
        c.SP = c.SP + 0x00000038;
        if(CpuTracking) Addi(29, 29, 56, c.SP, temp_sp);
    }
}
