/*
 * Runs one per-frame update for the object whose address arrives in A0, using the emulated CPU
 * registers in CpuContext and the memory in PSMemory. It sometimes requests a new record through
 * func_80029658 and randomizes that record's fields with further func_80014754 results. It then
 * advances the object's counter at +132 and checks the counter against a table of 6-byte entries.
 * On a match it calls func_80109C18 and moves to the next entry. Finally it raises a shared word
 * by 4, capped at 4096.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109D10(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // endAddress keeps SP from before the 32-byte frame is reserved, so the Pgxp tracker
            // receives both the old and the new stack pointer.
            uint endAddress = c.SP;
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, endAddress);
            // S1, RA and S0 are saved at SP+20, +24 and +16 and reloaded from the same slots
            // before returning. Keeping the A0 argument in S1 lets the object fields at +5, +124
            // and +132 be reached after every nested call.
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // Each call is preceded by loading RA with a fixed value, and each register or memory
            // step is repeated to PgxpCpu only while Pgxp.CpuTracking is on.
            c.RA = 2148572456u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            uint _T_1 = c.V0;
            // Only bit 0 of the first func_80014754 result decides whether a new record is
            // requested on this call.
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, _T_1);
            if (c.V0 != 0) {
                c.A2 = mem.ReadU32(c.S1 + 132);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 132, c.A2);
                uint _T_2 = c.A2;
                // The comparison is signed, so a counter of 64 or more skips the request, while a
                // negative counter still passes; A0 is set to 131 in both arms.
                c.V0 = (uint)((int)c.A2 < 64 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 64, c.V0, _T_2);
                if (c.V0 == 0) {
                    c.A0 = 131;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                } else {
                    c.A0 = 131;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    uint _T_3 = c.A2;
                    // The third argument is (counter + 160) << 8; for example, a counter of 10
                    // gives 170 * 256 = 43520, passed with A1 = 1048576 and A3 = 0.
                    c.A2 = c.A2 + 160;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 160, c.A2, _T_3);
                    c.A1 = 1048576;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    uint _T_4 = c.A2;
                    c.A2 = c.A2 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 8, c.A2, _T_4);
                    c.A3 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.RA = 2148572508u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029658(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    // A result of 4294967295 (-1 as a signed value) leaves every record untouched;
                    // any other value is used as a record index.
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A0 == c.V0) {
                        c.V1 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    } else {
                        c.V1 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        uint _T_5 = c.V1;
                        // S0 = base + index * 180, built from shifts: 2i + i = 3i, then 3i << 4 =
                        // 48i, minus 3i = 45i, then << 2 = 180i. Index 2 therefore lands 360 bytes
                        // past the base.
                        c.V1 = c.V1 - 22456;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -22456, c.V1, _T_5);
                        uint _T_6 = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, _T_6);
                        uint _T_7 = c.V0;
                        uint _T_8 = c.A0;
                        c.V0 = _T_7 + _T_8;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _T_7, _T_8);
                        uint _T_9 = c.V0;
                        c.S0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 4, c.S0, _T_9);
                        uint _T_10 = c.S0;
                        uint _T_11 = c.V0;
                        c.S0 = _T_10 - _T_11;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, _T_10, _T_11);
                        uint _T_12 = c.S0;
                        c.S0 = c.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, _T_12);
                        uint _T_13 = c.S0;
                        uint _T_14 = c.V1;
                        c.S0 = _T_13 + _T_14;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 3, c.S0, _T_13, _T_14);
                        // Bytes +3 and +2 of the chosen record are cleared before its other fields
                        // are filled.
                        mem.WriteU8(c.S0 + 3, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                        mem.WriteU8(c.S0 + 2, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, 0);
                        c.RA = 2148572564u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        uint _T_15 = c.V0;
                        // Masking to 12 bits and subtracting 2048 centers the value on zero,
                        // giving -2048..2047 at +96; 4095 becomes 2047 and 0 becomes -2048.
                        c.V0 = c.V0 & 4095;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, _T_15);
                        uint _T_16 = c.V0;
                        c.V0 = c.V0 - 2048;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2048, c.V0, _T_16);
                        mem.WriteU32(c.S0 + 96, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                        c.RA = 2148572580u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        uint _T_17 = c.V0;
                        // The low byte times 4 gives a multiple of 4 from 0 to 1020, stored at
                        // +100.
                        c.V0 = c.V0 & 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, _T_17);
                        uint _T_18 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _T_18);
                        mem.WriteU32(c.S0 + 100, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                        // The record's byte +5 is set to 2 and its halfword at +86 is cleared,
                        // which ends the record setup.
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.S0 + 5, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                        mem.WriteU16(c.S0 + 86, (ushort)0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 86, 0);
                    }
                }
            }
            // The counter at S1+132 grows by one on every call, whichever path ran above, and is
            // written back in both arms.
            c.V0 = mem.ReadU32(c.S1 + 132);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 132, c.V0);
            c.V1 = 1280;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint _T_19 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _T_19);
            if (c.V0 != c.V1) {
                mem.WriteU32(c.S1 + 132, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 132, c.V0);
            } else {
                // Only when the new value is exactly 1280 is the byte at S1+5 also raised; the
                // byte cast wraps 255 to 0. The counter is not reset here, so this fires only as
                // the counter passes 1280.
                mem.WriteU32(c.S1 + 132, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 132, c.V0);
                c.V0 = mem.ReadU8(c.S1 + 5);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint _T_20 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _T_20);
                mem.WriteU8(c.S1 + 5, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
            }
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The word at S1+124 indexes a table of 6-byte entries: the address is (2148597760 -
            // 5756) + index * 6, so index 3 reads 18 bytes in.
            c.A0 = mem.ReadU32(c.S1 + 124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 124, c.A0);
            uint _T_21 = c.V1;
            c.V1 = c.V1 - 5756;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -5756, c.V1, _T_21);
            uint _T_22 = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, _T_22);
            uint _T_23 = c.V0;
            uint _T_24 = c.A0;
            c.V0 = _T_23 + _T_24;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _T_23, _T_24);
            uint _T_25 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _T_25);
            uint _T_26 = c.V0;
            uint _T_27 = c.V1;
            c.V0 = _T_26 + _T_27;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _T_26, _T_27);
            // The halfword comes through ReadU16, so it is zero-extended before it is compared
            // with the full counter word stored just above.
            c.V1 = mem.ReadU16(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
            c.V0 = mem.ReadU32(c.S1 + 132);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 132, c.V0);
            if (c.V0 != c.V1) {
                // V1 is loaded with the same base in both arms because the shared word at V1 -
                // 28084 is updated after the branch, and the call in the other arm comes before
                // that access.
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            } else {
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // On a match, func_80109C18 receives the object in A0. The index at +124 is then
                // reread and advanced, so the next call waits for the following table entry.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148572696u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80109C18(c, m);
                c.V0 = mem.ReadU32(c.S1 + 124);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124, c.V0);
                uint _T_28 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _T_28);
                mem.WriteU32(c.S1 + 124, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124, c.V0);
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            // The shared word at base - 28084 grows by 4 per call, and a signed result above 4096
            // is clamped to 4096. For example, 4094 becomes 4098 and is clamped, while 4092
            // becomes 4096 and is kept.
            c.V0 = mem.ReadU32(c.V1 - 28084);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 28084, c.V0);
            uint _T_29 = c.V0;
            c.V0 = c.V0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, _T_29);
            mem.WriteU32(c.V1 - 28084, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 28084, c.V0);
            uint _T_30 = c.V0;
            c.V0 = (uint)((int)c.V0 < 4097 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 4097, c.V0, _T_30);
            if (c.V0 != 0) {
                c.V0 = 4096;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 4096;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.V1 - 28084, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 28084, c.V0);
            }
            // Restoring RA, S1 and S0 and releasing the 32-byte frame undoes the prologue exactly,
            // whichever branches ran.
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint _T_31 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _T_31);
            return;
        }
    }
}
