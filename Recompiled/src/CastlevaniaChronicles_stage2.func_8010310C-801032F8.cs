/*
 * Walks a run of 180-byte records. A record whose byte at offset 3 equals 1 has its byte at offset
 * 0 used to pick a handler address from a word table at S4. Any other record is skipped. S2 and S0
 * both advance by 180 per record and S3 counts records. The walk continues while S3 stays below
 * 84, then restores RA and S0–S4 from the stack and releases the 40-byte frame. Each step back to
 * func_8010310C is a nested C# call, not a jump. While Pgxp.CpuTracking is set, each register
 * write is mirrored to PgxpCpu under its register number.
 */
using System.Diagnostics.CodeAnalysis;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage2 {
[MethodImpl(MethodImplOptions.NoInlining)]
                  public static void func_8010310C(CpuContext c, IMemory m) {
                      // The cast throws InvalidCastException unless m is a PSMemory.
                      var mem = (PSMemory) m;
c.V1 = mem.ReadU8(c.S2 + 3);
// Only a flag byte of exactly 1 sends the record on to 0x8010311C. Any other value goes straight
// to the advance step in func_801032F8.
if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(3); }c.V0 = 1; if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0); }            if (c.V1 != c.V0) {
                func_801032F8(c, m);
                return;
            }
            // Handling of this record continues in the dispatched code, and this method does
            // nothing after the call.
            Dispatcher.Call(c, m, 0x8010311CU);
        }
[MethodImpl(MethodImplOptions.NoInlining)]
                  public static void func_80103118_stage2(CpuContext c, IMemory m) {
                      var mem = (PSMemory) m;
c.V0 = mem.ReadU8(c.S2);
// Subtracting 16 and then comparing unsigned against 150 accepts type bytes 16 through 165 in one
// test, because bytes below 16 wrap to large values. For example, byte 10 gives 0xFFFFFFFA and
// fails the test.
if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2); }{ uint _pgxp__tr = c.V0; c.V1 = c.V0 - 16; if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 2, (short)(-16), c.V1, _pgxp__tr); }}{ uint _pgxp__tr = c.V1; c.V0 = c.V1 < 150 ? 1u : 0u; if (Pgxp.CpuTracking) {PgxpCpu.Sltiu(2, 3, (ushort)(150), c.V0, _pgxp__tr); }}if (c.V0 == 0) {
                c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (byte)(2), c.V0, c.V1); }
            } else {
            // The index times 4 addresses a 32-bit table entry. Byte 20 gives index 4, so the word
            // at S4 + 16 is read, and its value is the address dispatched to.
            c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (byte)(2), c.V0, c.V1); }{ uint _pgxp__tr = c.V0; uint _pgxp__r2 = c.S4; c.V0 = _pgxp__tr + _pgxp__r2; if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 20, c.V0, _pgxp__tr, _pgxp__r2); }}{ uint _address = c.V0; c.V0 = mem.ReadU32(_address); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, _address, c.V0); } }            Dispatcher.Call(c, m, c.V0);
            return;
            }
{ uint _pgxp__tr = c.S2; c.S2 = c.S2 + 180; if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)(180), c.S2, _pgxp__tr); }}{ uint _pgxp__tr = c.S3; c.S3 = c.S3 + 1; if (Pgxp.CpuTracking) {PgxpCpu.Addi(19, 19, (short)(1), c.S3, _pgxp__tr); }}{ uint _pgxp__tr = c.S3; c.V0 = (int)c.S3 < 84 ? 1u : 0u; if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 19, (short)(84), c.V0, _pgxp__tr); }}if (c.V0 != 0) {
{ uint _pgxp__tr = c.S0; c.S0 = c.S0 + 180; if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, (short)(180), c.S0, _pgxp__tr); }}
                // S0 steps by 180 on both branches, so it stays in line with S2. S3 is compared
                // signed, and once it reaches 84 the saved registers are reloaded from SP + 16
                // through SP + 36.
                func_8010310C(c, m);
                return;
            }
{ uint _pgxp__tr = c.S0; c.S0 = c.S0 + 180; if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, (short)(180), c.S0, _pgxp__tr); }}c.RA = mem.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, c.SP + 36, c.RA); }c.S4 = mem.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) {PgxpCpu.Lw(20, c.SP + 32, c.S4); }c.S3 = mem.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) {PgxpCpu.Lw(19, c.SP + 28, c.S3); }c.S2 = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) {PgxpCpu.Lw(18, c.SP + 24, c.S2); }c.S1 = mem.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) {PgxpCpu.Lw(17, c.SP + 20, c.S1); }c.S0 = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, c.SP + 16, c.S0); }{ uint _pgxp__tr = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, (short)(40), c.SP, _pgxp__tr); }}
        }
/// <summary>
/// Runs the same advance-and-loop tail as func_80103118_stage2, reached for records whose flag byte
/// is not 1.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
                  public static void func_801032F8(CpuContext c, IMemory m) {
                      var mem = (PSMemory) m;
{ uint _pgxp__tr = c.S2; c.S2 = c.S2 + 180; if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)(180), c.S2, _pgxp__tr); }}{ uint _pgxp__tr = c.S3; c.S3 = c.S3 + 1; if (Pgxp.CpuTracking) {PgxpCpu.Addi(19, 19, (short)(1), c.S3, _pgxp__tr); }}{ uint _pgxp__tr = c.S3; c.V0 = (int)c.S3 < 84 ? 1u : 0u; if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 19, (short)(84), c.V0, _pgxp__tr); }}if (c.V0 != 0) {
{ uint _pgxp__tr = c.S0; c.S0 = c.S0 + 180; if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, (short)(180), c.S0, _pgxp__tr); }}
                func_8010310C(c, m);
                return;
            }
{ uint _pgxp__tr = c.S0; c.S0 = c.S0 + 180; if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, (short)(180), c.S0, _pgxp__tr); }}c.RA = mem.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, c.SP + 36, c.RA); }c.S4 = mem.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) {PgxpCpu.Lw(20, c.SP + 32, c.S4); }c.S3 = mem.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) {PgxpCpu.Lw(19, c.SP + 28, c.S3); }c.S2 = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) {PgxpCpu.Lw(18, c.SP + 24, c.S2); }c.S1 = mem.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) {PgxpCpu.Lw(17, c.SP + 20, c.S1); }c.S0 = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, c.SP + 16, c.S0); }{ uint _pgxp__tr = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, (short)(40), c.SP, _pgxp__tr); }}
        }
}
