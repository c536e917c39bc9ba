/*
 * Updates game state held in globals around 0x80120000 and in a record addressed by S1, working on
 * CPU registers in a CpuContext and on PSMemory. It decrements a byte counter passed in V0. When
 * the counter's low byte equals V1, a halfword flag picks one of two setups. The full setup writes
 * many globals, calls func_80012B8C with four scaled coordinates and clears twelve 36-byte
 * records. The short setup writes fewer globals. Every path then rebuilds the words at S1+124 and
 * S1+140, clamps the words at S1+116 and S1+132, adds those into S1+124 and S1+140, and pops a
 * 32-byte frame. When Pgxp.CpuTracking is on, each register or memory step is reported to PgxpCpu
 * using MIPS register numbers (2 for V0, 3 for V1, 4 for A0 and so on), so a changed register
 * write needs its tracking call changed to match.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage4 {

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_80107408_stage4(CpuContext c, IMemory m) {
    // m must really be a PSMemory, or this cast throws InvalidCastException. The nested call at
    // 145 receives the original m.
    PSMemory mem = (PSMemory)m;

    var p = c.V0;
    // Unsigned arithmetic wraps, so a counter of 0 becomes 0xFFFFFFFF and is stored as byte 0xFF.
    c.V0 = c.V0 - 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, p);
    // The decremented counter is stored before the comparison, so it is saved even when the values
    // do not match and only the tail runs.
    mem.WriteU8(c.A2 - 19009, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 - 19009, c.V0);
    var s = c.V0;
    c.V0 = c.V0 & 0xff;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xFF, c.V0, s);
    // Only the low byte of the counter is compared against the full V1, so a match needs V1 in
    // 0..255. Both arms load 0x80120000 into V1; on a mismatch, control goes straight to the tail
    // at 268.
    if (c.V0 != c.V1) {
        c.V1 = (uint)(0x80120000u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    } else {
        c.V1 = (uint)(0x80120000u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The sign-extended halfword at 0x80120000-19080 chooses between the two setups: nonzero
        // runs the full setup below, zero runs the short one at 234.
        c.V0 = (uint)(short)mem.ReadU16(c.V1 - 19080);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 19080, c.V0);
        if (c.V0 != 0) {
            c.A0 = (uint)(0x80060000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = 0xc;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Resets the counter byte to 12, so the next call decrements it to 11.
            mem.WriteU8(c.A2 - 19009, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 - 19009, c.V0);
            c.V0 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Clears the halfword that selected this path. The next time the counter matches, the
            // short path runs unless that halfword has become nonzero again.
            mem.WriteU16(c.V1 - 19080, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 - 19080, 0);
            c.V1 = 0x800;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU16(c.V0 - 19132, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19132, c.V1);
            c.V0 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU16(c.V0 - 19130, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19130, c.V1);
            c.V0 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0xc00;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU16(c.V0 - 19252, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19252, c.V1);
            c.V0 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU16(c.V0 - 19250, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19250, c.V1);
            c.V0 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU8(c.V0 - 19011, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19011, c.V1);
            c.V0 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU8(c.V0 - 19212, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19212, c.V1);
            c.V0 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Only the low 16 bits of this value are used, when it is stored at -19238 in 84 or
            // 87. Zero- or sign-extension therefore gives the same stored result.
            c.V1 = mem.ReadU16(c.V0 - 19142);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 19142, c.V1);
            c.V0 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A1 gets the first word of a pair at 0x80060000-22520, and A0 becomes the base
            // address so that 93 can read the second word at A0+4.
            c.A1 = mem.ReadU32(c.A0 - 22520);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 - 22520, c.A1);
            var u = c.A0;
            c.A0 = c.A0 - 22520;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22520), c.A0, u);
            // In this path the byte at A3-19012 is cleared; the short path sets it to 2 instead.
            mem.WriteU8(c.A3 - 19012, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 - 19012, 0);
            // Signed division by 256 that rounds toward zero. A negative value gets 255 added
            // before the arithmetic shift at 97. Example: -300+255 = -45, and -45>>8 = -1, which
            // equals -300/256 truncated; without the bias, -300>>8 would give -2.
            if ((int)c.A1 >= 0) {
                mem.WriteU16(c.V0 - 19238, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19238, c.V1);
            } else {
                mem.WriteU16(c.V0 - 19238, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19238, c.V1);
                var v = c.A1;
                c.A1 = c.A1 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)255, c.A1, v);
            }
            c.V1 = mem.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
            // Each sign test adds the bias to its own value, but that value is shifted inside the
            // following if/else. The shift is written in both arms of that following branch, so it
            // happens either way.
            if ((int)c.V1 >= 0) {
                var x = c.A1;
                c.T0 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 5, 8, c.T0, x);
            } else {
                var y = c.A1;
                c.T0 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 5, 8, c.T0, y);
                var @as = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, @as);
            }
            c.V0 = mem.ReadU32(c.S1 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
            // The word at S1+88 is divided by 256 the same way. The result goes to A2 in the next
            // block.
            if ((int)c.V0 >= 0) {
                var by = c.V1;
                c.A1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 8, c.A1, by);
            } else {
                var @do = c.V1;
                c.A1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 8, c.A1, @do);
                var id = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, id);
            }
            // The word at S1+92 is divided by 256 into A3. Adding 16 afterwards means the call
            // receives that quotient plus 16.
            c.A3 = mem.ReadU32(c.S1 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 92, c.A3);
            if ((int)c.A3 >= 0) {
                var @if = c.V0;
                c.A2 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 8, c.A2, @if);
            } else {
                var @in = c.V0;
                c.A2 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 8, c.A2, @in);
                var @is = c.A3;
                c.A3 = c.A3 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)255, c.A3, @is);
            }
            var on = c.A3;
            c.A3 = (uint)((int)c.A3 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 8, c.A3, on);
            // The call's arguments are now A0 = first pair word/256, A1 = second pair word/256, A2
            // = S1[88]/256 and A3 = S1[92]/256+16.
            c.A0 = c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 8, c.A0);
            var @or = c.A3;
            c.A3 = c.A3 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)16, c.A3, @or);
            // RA is set to the address just past the call before invoking func_80012B8C. That
            // routine receives and returns everything through c.
            c.RA = 0x80107524;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80012B8C(c, m);
            var @add = c.V0;
            // The call's result minus 64 is packed at 156–162 as (value & 0xFF) | 1. Example: a
            // result of 0x90 gives 0x50, which is stored as 0x51. Bit 0 is the flag the tail tests
            // at 271; bits 1–7 carry the value.
            c.T0 = c.V0 - 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, (short)(-64), c.T0, @add);
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.V0 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var @and = c.V0;
            // A1 points at the first of twelve records at 0x80120000-18992, which the loop at 211
            // walks.
            c.A1 = c.V0 - 18992;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-18992), c.A1, @and);
            var cpu = c.T0;
            c.V0 = c.T0 & 0xff;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, (ushort)0xFF, c.V0, cpu);
            var dzi = c.V0;
            c.V0 = c.V0 | 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, dzi);
            mem.WriteU32(c.S1 + 156, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
            c.V0 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = 0x2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // Setting this halfword to 2 makes the table adjustment at 355 skip on this call.
            mem.WriteU16(c.V0 - 19256, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 - 19256, c.A0);
            c.V0 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // S0 is stored at -19084. The tail reads it at 280, and a nonzero value there stops
            // S1+124 from being rewritten.
            mem.WriteU16(c.V0 - 19084, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.V0 - 19084, c.S0);
            c.V0 = 0x9;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.V1 - 19008, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 19008, c.V0);
            c.V1 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 0x4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.V1 - 19184, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19184, c.V0);
            c.V1 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var dzj = c.V0;
            // 0x80110000-4076 is 0x8010F014, which is stored as a word at -19188.
            c.V0 = c.V0 - 4076;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-4076), c.V0, dzj);
            mem.WriteU32(c.V1 - 19188, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 19188, c.V0);
            c.V0 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            mem.WriteU16(c.V0 - 19182, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19182, 0);
            c.V0 = 0x1c;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.V1 - 19180, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 19180, c.V0);
            c.V0 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The flag word at S1+168 takes S0, so bit 0 of S0 decides the S1+140 steps at 336 and
            // 443.
            mem.WriteU32(c.S1 + 168, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 168, c.S0);
            // A0 still holds 2 from 166.
            mem.WriteU8(c.V0 - 19179, (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19179, c.A0);
            // Clears the halfwords at offsets 16 and 20 of each 36-byte record. A2 counts from 1
            // to 12, and the loop breaks when it reaches 12, after twelve records. A1 is advanced
            // on the exit path too, so it ends just past the last record.
            do {
                // Polls interrupts on each pass, so pending interrupts get serviced during the
                // loop.
                Interrupts.Poll(c, m);
                mem.WriteU16(c.A1 + 16, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 16, 0);
                mem.WriteU16(c.A1 + 20, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 20, 0);
                var dzk = c.A2;
                c.A2 = c.A2 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1 & 0xffff, c.A2, dzk);
                var dzl = c.A2;
                c.V0 = (((int)c.A2 < 12) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)12, c.V0, dzl);
                if (c.V0 == 0) {
                    var dzn = c.A1;
                    c.A1 = c.A1 + 36;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 36 & 0xffff, c.A1, dzn);
                    break;
                }
                var dzm = c.A1;
                c.A1 = c.A1 + 36;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 36 & 0xffff, c.A1, dzm);
            } while (true);
        } else {
            c.A0 = (uint)(0x80060000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = 0x2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Short setup. It writes byte 2 at A3-19012 and restarts the counter byte at 16.
            // Unlike the full setup, it copies S0 straight into both flag words at 260 and 262, so
            // bit 0 of S0 drives both tail branches.
            mem.WriteU8(c.A3 - 19012, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 - 19012, c.V0);
            c.V0 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            mem.WriteU8(c.A2 - 19009, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 - 19009, c.V0);
            c.V0 = 0x300;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.V1 - 19130, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19130, c.V0);
            c.V1 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 0x800;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.V1 - 19252, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19252, c.V0);
            c.V1 = (uint)(0x80120000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 0xc00;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S1 + 156, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 156, c.S0);
            mem.WriteU32(c.S1 + 168, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 168, c.S0);
            mem.WriteU16(c.V1 - 19250, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19250, c.V0);
        }
    }
    // Every path reaches this point. Bit 0 of the word at S1+156 enables rebuilding S1+124 from
    // that word's value bits.
    c.A0 = mem.ReadU32(c.S1 + 156);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 156, c.A0);
    var dzo = c.A0;
    c.V0 = c.A0 & 1;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)1, c.V0, dzo);
    if (c.V0 == 0) {
        c.V0 = (uint)(0x80120000u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    } else {
        c.V0 = (uint)(0x80120000u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var address1 = c.V0 - 19084;
        c.V0 = (uint)(short)mem.ReadU16(address1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
        // If the halfword at -19084 is nonzero, T0 is still computed but S1+124 is left unchanged.
        if (c.V0 != 0) {
            var dzp = c.A0;
            // Masking with 254 drops the flag bit and everything above bit 7, leaving an even
            // value from 0 to 254.
            c.T0 = c.A0 & 254;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 4, (ushort)254, c.T0, dzp);
        } else {
            var dzq = c.A0;
            c.T0 = c.A0 & 254;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 4, (ushort)254, c.T0, dzq);
            // When the byte at S1+6 equals 1, the value is mirrored before scaling. Otherwise
            // S1[124] = T0<<8.
            c.V1 = mem.ReadU8(c.S1 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                var dzr = c.T0;
                c.V0 = c.T0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, dzr);
            } else {
                var dzs = c.T0;
                c.V0 = c.T0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, dzs);
                var dzt = c.T0;
                // Computes (128 - T0) & 0xFF in steps. Example: T0 = 80 gives 80-64 = 16, then
                // 0-16 = -16, then -16+64 = 48, so S1[124] = 48<<8 = 0x3000.
                c.V0 = c.T0 - 64;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, (short)(-64), c.V0, dzt);
                var dzu = c.V0;
                c.V0 = c.V0 & 0xff;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xFF, c.V0, dzu);
                var dzv = 0u;
                var dzw = c.V0;
                c.T0 = dzv - dzw;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 2, c.T0, dzv, dzw);
                var dzx = c.T0;
                c.V0 = c.T0 + 64;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, (short)64, c.V0, dzx);
                var dzy = c.V0;
                c.T0 = c.V0 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 2, (ushort)0xFF, c.T0, dzy);
                var dzz = c.T0;
                c.V0 = c.T0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, dzz);
                // The same shifted value is stored here and again at 327.
                mem.WriteU32(c.S1 + 124, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124, c.V0);
                var eaa = c.T0;
                c.V0 = c.T0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, eaa);
            }
            mem.WriteU32(c.S1 + 124, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124, c.V0);
        }
    }
    c.V1 = mem.ReadU32(c.S1 + 168);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 168, c.V1);
    var eab = c.V1;
    c.V0 = c.V1 & 1;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)1, c.V0, eab);
    if (c.V0 == 0) {
        var eac = c.V1;
        // When bit 0 of S1[168] is set, S1[140] becomes (S1[168] & 254)<<8. The flag bit is
        // removed before scaling. Example: 0x51 gives 0x50<<8 = 0x5000.
        c.V0 = c.V1 & 254;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)254, c.V0, eac);
    } else {
        var ead = c.V1;
        c.V0 = c.V1 & 254;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)254, c.V0, ead);
        var eae = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, eae);
        mem.WriteU32(c.S1 + 140, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 140, c.V0);
    }
    c.V0 = (uint)(0x80120000u);
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    var address2 = c.V0 - 19256;
    // The table adjustment runs only when this halfword is zero. The full setup sets it to 2 at
    // 168, so this block is skipped on that call.
    c.V0 = (uint)(short)mem.ReadU16(address2);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
    if (c.V0 != 0) {
        c.V1 = (uint)(0x80050000u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    } else {
        c.V1 = (uint)(0x80050000u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = mem.ReadU8(c.S1 + 172);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        var eaf = c.V1;
        // The table of signed halfwords starts at 0x80050000-4304. The byte at S1+172 is doubled
        // to get a byte offset; for example, index 5 reads offset 10.
        c.V1 = c.V1 - 4304;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-4304), c.V1, eaf);
        var eag = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, eag);
        var eah = c.V0;
        var eai = c.V1;
        c.V0 = eah + eai;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, eah, eai);
        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0, c.A0);
        // Signed division by 8 that rounds toward zero. A negative entry gets 7 added before the
        // shift at 387. Example: -13+7 = -6, and -6>>3 = -1.
        if ((int)c.A0 < 0) {
            var eaj = c.A0;
            c.A0 = c.A0 + 7;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 7 & 0xffff, c.A0, eaj);
        }
        c.V0 = mem.ReadU32(c.S1 + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 156, c.V0);
        var eak = c.V0;
        c.V0 = c.V0 & 1;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, eak);
        // If bit 0 of S1[156] is set, the S1+124 value from 268–328 is kept and the table term is
        // added to it. Otherwise S1+124 is first reset to 0, or to 0xFFFF8000 (-32768 as int) when
        // the byte at S1+6 is 1.
        if (c.V0 != 0) {
            var eal = c.A0;
            c.T0 = (uint)((int)c.A0 >> (int)3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 4, 3, c.T0, eal);
        } else {
            var eam = c.A0;
            c.T0 = (uint)((int)c.A0 >> (int)3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 4, 3, c.T0, eam);
            c.V1 = mem.ReadU8(c.S1 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = 0xffff8000u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S1 + 124, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 124, 0);
            } else {
                c.V0 = 0xffff8000u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S1 + 124, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124, c.V0);
            }
        }
        // Adds the scaled table entry to S1+124.
        c.V0 = mem.ReadU32(c.S1 + 124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124, c.V0);
        c.V1 = (uint)(0x80050000u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        var ean = c.V0;
        var eao = c.T0;
        c.V0 = ean + eao;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, ean, eao);
        mem.WriteU32(c.S1 + 124, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124, c.V0);
        // The second table lookup uses the byte at S1+176 as its index, with the same doubling and
        // divide-by-8.
        c.V0 = mem.ReadU8(c.S1 + 176);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        var eap = c.V1;
        c.V1 = c.V1 - 4304;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-4304), c.V1, eap);
        var eaq = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, eaq);
        var ear = c.V0;
        var eas = c.V1;
        c.V0 = ear + eas;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ear, eas);
        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0, c.A0);
        if ((int)c.A0 < 0) {
            var eat = c.A0;
            c.A0 = c.A0 + 7;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 7 & 0xffff, c.A0, eat);
        }
        c.V0 = mem.ReadU32(c.S1 + 168);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 168, c.V0);
        var eau = c.V0;
        c.V0 = c.V0 & 1;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, eau);
        // With bit 0 of S1[168] set, the table term is added to the S1+140 value written at 347;
        // with it clear, the term replaces S1+140 outright.
        if (c.V0 != 0) {
            var eav = c.A0;
            c.T0 = (uint)((int)c.A0 >> (int)3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 4, 3, c.T0, eav);
            c.V0 = mem.ReadU32(c.S1 + 140);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 140, c.V0);
            var eax = c.V0;
            var eay = c.T0;
            c.V0 = eax + eay;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, eax, eay);
            mem.WriteU32(c.S1 + 140, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 140, c.V0);
        } else {
            var eaw = c.A0;
            c.T0 = (uint)((int)c.A0 >> (int)3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 4, 3, c.T0, eaw);
            mem.WriteU32(c.S1 + 140, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S1 + 140, c.T0);
        }
    }
    // Clamps S1[116] between a lower and an upper bound while keeping its low byte. A bound is the
    // sign-extended low byte of S1[148] (or S1[152] for the upper bound) times 256, produced by
    // <<24 followed by >>16. Example: byte 0xF0 gives -16*256 = -4096.
    c.V0 = mem.ReadU32(c.S1 + 148);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 148, c.V0);
    c.V1 = mem.ReadU32(c.S1 + 116);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 116, c.V1);
    var eaz = c.V0;
    c.V0 = c.V0 << 24;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, eaz);
    var eba = c.V0;
    c.A0 = (uint)((int)c.V0 >> (int)16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, eba);
    var ebb = c.A0;
    var ebc = c.V1;
    c.V0 = ((((int)ebb < (int)ebc) ? 1u : 0u));
    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, ebb, ebc);
    // Below the lower bound: S1[116] becomes bound + (old & 0xFF). Example: bound byte 2 gives
    // 512, and old value 0x1A0 becomes 512+0xA0 = 0x2A0.
    if (c.V0 != 0) {
        var ebd = c.V1;
        c.V0 = c.V1 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFF, c.V0, ebd);
        var ebl = c.A0;
        var ebm = c.V0;
        c.V0 = ebl + ebm;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, ebl, ebm);
        mem.WriteU32(c.S1 + 116, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
    } else {
        var ebe = c.V1;
        c.V0 = c.V1 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFF, c.V0, ebe);
        // Only when the value is not below the lower bound is it compared against the upper bound
        // from S1[152]. A value above that bound is rebuilt in the same way at 513.
        c.V0 = mem.ReadU32(c.S1 + 152);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 152, c.V0);
        var ebf = c.V0;
        c.V0 = c.V0 << 24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, ebf);
        var ebg = c.V0;
        c.A0 = (uint)((int)c.V0 >> (int)16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, ebg);
        var ebh = c.V1;
        var ebi = c.A0;
        c.V0 = ((((int)ebh < (int)ebi) ? 1u : 0u));
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, ebh, ebi);
        if (c.V0 == 0) {
            var ebj = c.V1;
            c.V0 = c.V1 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFF, c.V0, ebj);
        } else {
            var ebk = c.V1;
            c.V0 = c.V1 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFF, c.V0, ebk);
            var ebl = c.A0;
            var ebm = c.V0;
            c.V0 = ebl + ebm;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, ebl, ebm);
            mem.WriteU32(c.S1 + 116, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
        }
    }
    // The same clamp applied to S1[132], with the lower bound from S1[160] and the upper bound
    // from S1[164].
    c.V0 = mem.ReadU32(c.S1 + 160);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 160, c.V0);
    c.V1 = mem.ReadU32(c.S1 + 132);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 132, c.V1);
    var ebn = c.V0;
    c.V0 = c.V0 << 24;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, ebn);
    var ebo = c.V0;
    c.A0 = (uint)((int)c.V0 >> (int)16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, ebo);
    var ebp = c.A0;
    var ebq = c.V1;
    c.V0 = ((((int)ebp < (int)ebq) ? 1u : 0u));
    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, ebp, ebq);
    if (c.V0 != 0) {
        var ebr = c.V1;
        c.V0 = c.V1 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFF, c.V0, ebr);
        var ebz = c.A0;
        var eca = c.V0;
        c.V0 = ebz + eca;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, ebz, eca);
        mem.WriteU32(c.S1 + 132, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 132, c.V0);
    } else {
        var ebs = c.V1;
        c.V0 = c.V1 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFF, c.V0, ebs);
        c.V0 = mem.ReadU32(c.S1 + 164);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 164, c.V0);
        var ebt = c.V0;
        c.V0 = c.V0 << 24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, ebt);
        var ebu = c.V0;
        c.A0 = (uint)((int)c.V0 >> (int)16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, ebu);
        var ebv = c.V1;
        var ebw = c.A0;
        c.V0 = ((((int)ebv < (int)ebw) ? 1u : 0u));
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, ebv, ebw);
        if (c.V0 == 0) {
            var ebx = c.V1;
            c.V0 = c.V1 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFF, c.V0, ebx);
        } else {
            var eby = c.V1;
            c.V0 = c.V1 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0xFF, c.V0, eby);
            var ebz = c.A0;
            var eca = c.V0;
            c.V0 = ebz + eca;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, ebz, eca);
            mem.WriteU32(c.S1 + 132, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 132, c.V0);
        }
    }
    // Finally adds the clamped S1[116] into S1[124] and the clamped S1[132] into S1[140]. The
    // clamps must therefore run before these sums.
    c.V0 = mem.ReadU32(c.S1 + 124);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124, c.V0);
    c.A0 = mem.ReadU32(c.S1 + 116);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 116, c.A0);
    c.V1 = mem.ReadU32(c.S1 + 140);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 140, c.V1);
    c.A1 = mem.ReadU32(c.S1 + 132);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 132, c.A1);
    var ecb = c.V0;
    var ecc = c.A0;
    c.V0 = ecb + ecc;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, ecb, ecc);
    var ecd = c.V1;
    var ece = c.A1;
    c.V1 = ecd + ece;
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, ecd, ece);
    mem.WriteU32(c.S1 + 124, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124, c.V0);
    mem.WriteU32(c.S1 + 140, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 140, c.V1);
    // Restores RA, S2, S1 and S0 from the 32-byte frame and releases it. S1 is reloaded only after
    // its last use as the record pointer.
    c.RA = mem.ReadU32(c.SP + 28);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
    c.S2 = mem.ReadU32(c.SP + 24);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
    c.S1 = mem.ReadU32(c.SP + 20);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
    c.S0 = mem.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
    var ecf = c.SP;
    c.SP = c.SP + 32;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32 & 0xffff, c.SP, ecf);
    return;
  }
}
