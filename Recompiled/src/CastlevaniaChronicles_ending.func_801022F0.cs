/*
 * Stores V0 at S0+152, then takes a value from func_80014754 and turns its low two bits into an
 * offset of -256, 0, 256 or 512. That offset is added to the word at S0+156 and the sum is saved
 * at S0+160. It then scans up to 80 records of 48 bytes, starting at 0x80112BC0, for the first
 * whose lead byte is 0xFF. It marks that record and passes S0 in A0 to the routine at 0x80100B48;
 * if no record is free, nothing is marked and no call is made. Each register or memory change is
 * mirrored into Pgxp shadow tracking when that is enabled.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
#pragma warning disable CS0105

public static partial class CastlevaniaChronicles_ending {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801022F0_ending(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        uint before, left, right;

        ps.WriteU32(c.S0 + 152, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 152, c.V0);
        // RA holds the address after the call, so func_80014754 returns into this sequence.
        c.RA = 0x801022F8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);
        before = c.V0;
        // The low two bits minus one give -1 to 2. A result of 6 gives 2-1=1, shifted to 256, so
        // S0+160 gets the S0+156 word plus 256. A result of 4 gives 0-1, which shifts to
        // 0xFFFFFF00 and wraps, subtracting 256.
        c.V0 = c.V0 & 3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, before);
        before = c.V0;
        c.V1 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, before);
        // A1 counts the record index, A2 holds the 0xFF free marker, and A0 walks the records from
        // 0x80110000+11200.
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 0xFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        before = c.V0;
        c.A0 = c.V0 + 11200;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 11200, c.A0, before);
        c.V0 = ps.ReadU32(c.S0 + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 156, c.V0);
        before = c.V1;
        c.V1 = c.V1 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, before);
        left = c.V0;
        right = c.V1;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, left, right);
        ps.WriteU32(c.S0 + 160, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160, c.V0);
        while (true) {
            // Interrupts are polled on each pass so they are serviced during the scan.
            Interrupts.Poll(c, m);
            c.V0 = ps.ReadU8(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // A lead byte of 0xFF ends the scan with A1 at that record's index and V0 at -1, which
            // can never equal an index from 0 to 79.
            if (c.V0 == c.A2) {
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                break;
            }
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            before = c.A1;
            c.A1 = c.A1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, before);
            before = c.A1;
            // This is a signed compare, so once the 80th record has been checked, A1 reaches 80
            // and the scan stops.
            c.V0 = (uint)((int)c.A1 < 80 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 80, c.V0, before);
            if (c.V0 != 0) {
                before = c.A0;
                c.A0 = c.A0 + 48;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, before);
                continue;
            }
            before = c.A0;
            c.A0 = c.A0 + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, before);
            // When no record is free, A1 and V0 both become -1, so the test below skips the
            // marking and the call.
            c.A1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            break;
        }
        if (c.A1 != c.V0) {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            before = c.V0;
            c.V0 = c.V0 + 11200;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 11200, c.V0, before);
            before = c.A1;
            // A1*2+A1, then shifted left by 4, gives A1*48, the record's byte offset; index 3
            // lands at base+144.
            c.V1 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, before);
            left = c.V1;
            right = c.A1;
            c.V1 = c.V1 + c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, left, right);
            before = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, before);
            left = c.V1;
            right = c.V0;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, left, right);
            c.V0 = 80;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Writing 80 replaces the 0xFF marker, so later scans see this record as taken.
            ps.WriteU8(c.V1, (byte)(c.V0 & 0xFF));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80102374;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatcher.Call(c, m, 0x80100B48);
        } else {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        // Both paths meet here to restore RA and S0 from SP+20 and SP+16 and release the 24-byte
        // frame.
        c.RA = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        before = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, before);

    }
}
