/*
 * Runs game routines on a MIPS-style register context: each method reads and writes registers on c
 * and memory through the PSMemory cast of m, and reaches other routines either by direct call or
 * through Dispatcher.Call by address. func_80101BF8 and func_80101C10_stage3 form a loop that
 * stores the active buffer index, turns it into a 20-byte-stride offset, passes the resulting
 * address to func_80101348, and repeats until func_80019C18 returns nonzero. func_80101C4C fills a
 * ten-word table with constants. func_80101CEC pushes a frame and keeps its argument in S0; unless
 * a status byte equals 10, it runs a fixed sequence of calls and bumps a counter.
 * func_80101D24_stage3 enters that sequence partway, so it depends on the frame and S0 already
 * being set.
 */
using Context = RecompOne.Runtime.Context;
using Memory = RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;
namespace Recompiled {
public static partial class CastlevaniaChronicles_stage3 {
#pragma warning disable CS0162
/// <summary>
/// Calls GsGetActiveBuff, saves the V0 result to the word at S1 - 28112, and scales it by 20 into
/// A0. It relies on S1 and S0 as the caller left them, and continues at 0x80101C10 through the
/// dispatcher.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80101BF8(Context.CpuContext c, Memory.IMemory m) {
Memory.PSMemory mem = (Memory.PSMemory)m;
c.RA = 0x80101C00u;
// Setting RA to the next address stands in for the link of a call. Each Pgxp call runs only when
// CpuTracking is on and repeats the same register update by register number, where 31 is RA and 29
// is SP.
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.GsGetActiveBuff(c, m);
mem.WriteU32((c.S1 - 28112u), c.V0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (c.S1 - 28112u), c.V0);
uint _pgxp_00000006_89292 = c.V0;
// V0 * 4 + V0 gives V0 * 5, and the shift by 2 then gives V0 * 20. For example, an index of 1
// yields A0 = 20 and an index of 3 yields 60. The unsigned arithmetic wraps with no check.
c.A0 = c.V0 << 2;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 2, 2, c.A0, _pgxp_00000006_89292);
uint _pgxp_00000008_11236 = c.A0;
uint _pgxp_00000009_75164 = c.V0;
c.A0 = c.A0 + c.V0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, _pgxp_00000008_11236, _pgxp_00000009_75164);
uint _pgxp_0000000A_120943 = c.A0;
c.A0 = c.A0 << 2;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 4, 2, c.A0, _pgxp_0000000A_120943);
// Control passes to func_80101C10_stage3 by address, with A0 holding the scaled offset.
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (uint)0x80101C10u);
return;
}
/// <summary>
/// Adds the offset in A0 to the base in S0, passes that address to func_80101348, then calls
/// func_80019C18 with A0 = 2. A zero result goes back to func_80101BF8, which reads the active
/// buffer again and re-enters here, so the loop ends only on a nonzero result, and each pass nests
/// one more C# call.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80101C10_stage3(Context.CpuContext c, Memory.IMemory m) {
Memory.PSMemory mem = (Memory.PSMemory)m;
uint _pgxp_00000002_29244 = c.A0;
uint _pgxp_00000003_38844 = c.S0;
c.A0 = c.A0 + c.S0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 16, c.A0, _pgxp_00000002_29244, _pgxp_00000003_38844);
c.RA = 0x80101C18u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x80101348
func_80101348(c, m);
c.A0 = 2u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0);
c.RA = 0x80101C20u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x80019C18
CastlevaniaChronicles_main.func_80019C18(c, m);
// The called routines must leave S0 and S1 unchanged, because each pass rebuilds the address and
// the store target from them.
if (c.V0 == 0u) {
    // 0x80101BF8
    func_80101BF8(c, m);
    return;
}
c.RA = 0x80101C30u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x80014B3C
CastlevaniaChronicles_main.func_80014B3C(c, m);
c.RA = 0x80101C38u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x8001624C
CastlevaniaChronicles_main.func_8001624C(c, m);
// The epilogue restores RA, S1 and S0 from offsets 24, 20 and 16 and pops 32 bytes. This method
// never pushes that frame, so a 32-byte frame holding those values must already be on the stack at
// entry.
c.RA = mem.ReadU32((c.SP + 24u));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, (c.SP + 24u), c.RA);
c.S1 = mem.ReadU32((c.SP + 20u));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17, (c.SP + 20u), c.S1);
c.S0 = mem.ReadU32((c.SP + 16u));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, (c.SP + 16u), c.S0);
uint _pgxp_00000038_40761 = c.SP;
c.SP = c.SP + 32u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, _pgxp_00000038_40761);
return;
}
/// <summary>
/// Writes ten 32-bit constants into the contiguous words from 0x80110000 + 10200 through + 10236.
/// Each constant is built from an upper half (Lui) ORed with a 16-bit low half; for A0 that is
/// 0x80150000 | 30296, giving 0x80157658.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80101C4C(Context.CpuContext c, Memory.IMemory m) {
Memory.PSMemory mem = (Memory.PSMemory)m;
c.A0 = 2148859904u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(4, c.A0);
uint _pgxp_00000005_30627 = c.A0;
c.A0 = c.A0 | 30296u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(4, 4, 30296, c.A0, _pgxp_00000005_30627);
c.A1 = 2148859904u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(5, c.A1);
uint _pgxp_00000007_105435 = c.A1;
c.A1 = c.A1 | 44712u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(5, 5, 44712, c.A1, _pgxp_00000007_105435);
c.A2 = 2148925440u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(6, c.A2);
uint _pgxp_00000009_123890 = c.A2;
c.A2 = c.A2 | 47712u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(6, 6, 47712, c.A2, _pgxp_00000009_123890);
c.A3 = 2148990976u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(7, c.A3);
uint _pgxp_0000000B_21656 = c.A3;
c.A3 = c.A3 | 60136u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(7, 7, 60136, c.A3, _pgxp_0000000B_21656);
c.T0 = 2148990976u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(8, c.T0);
uint _pgxp_0000000D_108695 = c.T0;
c.T0 = c.T0 | 65004u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(8, 8, 65004, c.T0, _pgxp_0000000D_108695);
c.T1 = 2149056512u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(9, c.T1);
uint _pgxp_0000000F_67054 = c.T1;
c.T1 = c.T1 | 496u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(9, 9, 496, c.T1, _pgxp_0000000F_67054);
c.T2 = 2149056512u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(10, c.T2);
uint _pgxp_00000011_90548 = c.T2;
c.T2 = c.T2 | 3572u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(10, 10, 3572, c.T2, _pgxp_00000011_90548);
c.T3 = 2149056512u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(11, c.T3);
uint _pgxp_00000013_82550 = c.T3;
c.T3 = c.T3 | 5112u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(11, 11, 5112, c.T3, _pgxp_00000013_82550);
c.T4 = 2149056512u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(12, c.T4);
uint _pgxp_00000015_68670 = c.T4;
c.T4 = c.T4 | 24572u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(12, 12, 24572, c.T4, _pgxp_00000015_68670);
c.V1 = 2148597760u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
c.V0 = 2148728832u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
// V0 has only an upper half, so the word at +10224 receives 0x80130000. The stores fill +10224 to
// +10236 first and then +10200 to +10220, with no reads in between, so only the final contents
// matter.
mem.WriteU32((c.V1 + 10224u), c.V0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (c.V1 + 10224u), c.V0);
// V0 is reloaded with the base before every store after the first, because V0 was just used as
// data and V1 served as the base only once.
c.V0 = 2148597760u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
mem.WriteU32((c.V0 + 10228u), c.A0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(4, (c.V0 + 10228u), c.A0);
c.V0 = 2148597760u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
mem.WriteU32((c.V0 + 10232u), c.A1);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(5, (c.V0 + 10232u), c.A1);
c.V0 = 2148597760u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
mem.WriteU32((c.V0 + 10236u), c.A2);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(6, (c.V0 + 10236u), c.A2);
c.V0 = 2148597760u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
mem.WriteU32((c.V0 + 10200u), c.A3);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(7, (c.V0 + 10200u), c.A3);
c.V0 = 2148597760u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
mem.WriteU32((c.V0 + 10204u), c.T0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(8, (c.V0 + 10204u), c.T0);
c.V0 = 2148597760u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
mem.WriteU32((c.V0 + 10208u), c.T1);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(9, (c.V0 + 10208u), c.T1);
c.V0 = 2148597760u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
mem.WriteU32((c.V0 + 10212u), c.T2);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(10, (c.V0 + 10212u), c.T2);
c.V0 = 2148597760u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
mem.WriteU32((c.V0 + 10216u), c.T3);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(11, (c.V0 + 10216u), c.T3);
c.V0 = 2148597760u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
mem.WriteU32((c.V0 + 10220u), c.T4);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(12, (c.V0 + 10220u), c.T4);
// Returns with V0, V1, A0-A3 and T0-T4 still holding the base and the constants, and uses no stack
// frame.
return;
}
/// <summary>
/// Pushes a 24-byte frame that saves S0 at +16 and RA at +20, copies the argument in A0 into S0 so
/// it survives the calls, and calls func_800181D4. It then reads the byte at 0x80060000 - 28026: if
/// the byte is 10 it goes straight to the epilogue, and otherwise it runs the call sequence below.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80101CEC(Context.CpuContext c, Memory.IMemory m) {
Memory.PSMemory mem = (Memory.PSMemory)m;
uint _pgxp_00000002_64171 = c.SP;
c.SP = c.SP - 24u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, _pgxp_00000002_64171);
mem.WriteU32((c.SP + 16u), c.S0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16, (c.SP + 16u), c.S0);
mem.WriteU32((c.SP + 20u), c.RA);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, (c.SP + 20u), c.RA);
c.S0 = c.A0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(16, 4, c.S0);
c.RA = 0x80101D00u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x800181D4
CastlevaniaChronicles_main.func_800181D4(c, m);
c.V0 = 2147876864u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
// A byte load gives Pgxp nothing to follow, so register 3 is invalidated rather than recorded.
c.V1 = mem.ReadU8((c.V0 - 28026u));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(3);
c.V0 = 10u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
// When the byte equals 10, this branch only sets V0 and then falls through to the shared epilogue.
if (c.V1 == c.V0) {
    c.V0 = 2147876864u;
    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
} else {
c.V0 = 2147876864u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
c.A0 = 2147876864u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(4, c.A0);
// func_8001CC04 receives A1 = the word at 0x80060000 - 28048 and A0 = the address 0x80060000 -
// 22520.
c.A1 = mem.ReadU32((c.V0 - 28048u));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(5, (c.V0 - 28048u), c.A1);
uint _pgxp_0000003A_20935 = c.A0;
c.A0 = c.A0 - 22520u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 4, -22520, c.A0, _pgxp_0000003A_20935);
c.RA = 0x80101D24u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x8001CC04
CastlevaniaChronicles_main.func_8001CC04(c, m);
// The return address 0x80101D24 set before this point is the entry address of
// func_80101D24_stage3, whose body repeats everything from this call onward.
c.RA = 0x80101D2Cu;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x80017CE0
CastlevaniaChronicles_main.func_80017CE0(c, m);
c.A0 = c.S0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 16, c.A0);
// 4294967295 is 0xFFFFFFFF, which reads as -1 when taken as a signed 32-bit value.
c.A1 = 4294967295u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(5, c.A1);
c.RA = 0x80101D38u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x8001E0F0
CastlevaniaChronicles_main.func_8001E0F0(c, m);
c.RA = 0x80101D40u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x80021E80
CastlevaniaChronicles_main.func_80021E80(c, m);
c.A0 = c.S0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 16, c.A0);
c.RA = 0x80101D48u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x80022118
CastlevaniaChronicles_main.func_80022118(c, m);
c.RA = 0x80101D50u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x80017CE0
CastlevaniaChronicles_main.func_80017CE0(c, m);
c.A0 = c.S0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 16, c.A0);
c.RA = 0x80101D58u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x80100D18
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (uint)0x80100D18u);
c.A0 = c.S0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 16, c.A0);
c.A1 = 16u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(5, c.A1);
c.RA = 0x80101D64u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x8001771C
CastlevaniaChronicles_main.func_8001771C(c, m);
c.V1 = 2147876864u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
// Adds one to the counter word at 0x80060000 - 27912 each time this path finishes; the uint add
// wraps from 0xFFFFFFFF to 0.
c.V0 = mem.ReadU32((c.V1 - 27912u));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, (c.V1 - 27912u), c.V0);
uint _pgxp_0000006E_76021 = c.V0;
c.V0 = c.V0 + 1u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, _pgxp_0000006E_76021);
mem.WriteU32((c.V1 - 27912u), c.V0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (c.V1 - 27912u), c.V0);
}
// This epilogue is shared by both branches: it restores RA and S0 and pops the 24 bytes pushed at
// entry.
c.RA = mem.ReadU32((c.SP + 20u));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, (c.SP + 20u), c.RA);
c.S0 = mem.ReadU32((c.SP + 16u));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, (c.SP + 16u), c.S0);
uint _pgxp_00000086_86724 = c.SP;
c.SP = c.SP + 24u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, _pgxp_00000086_86724);
return;
}
/// <summary>
/// Runs the same tail as func_80101CEC after its func_8001CC04 call: two rounds of func_80017CE0
/// around calls that take S0, the dispatched call to 0x80100D18, func_8001771C with A1 = 16, and
/// the counter increment. It pushes nothing but pops 24 bytes and restores RA and S0 from +20 and
/// +16. It must therefore be entered with func_80101CEC's frame in place and S0 holding that
/// method's argument.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80101D24_stage3(Context.CpuContext c, Memory.IMemory m) {
Memory.PSMemory mem = (Memory.PSMemory)m;
c.RA = 0x80101D2Cu;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x80017CE0
CastlevaniaChronicles_main.func_80017CE0(c, m);
c.A0 = c.S0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 16, c.A0);
c.A1 = 4294967295u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(5, c.A1);
c.RA = 0x80101D38u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x8001E0F0
CastlevaniaChronicles_main.func_8001E0F0(c, m);
c.RA = 0x80101D40u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x80021E80
CastlevaniaChronicles_main.func_80021E80(c, m);
c.A0 = c.S0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 16, c.A0);
c.RA = 0x80101D48u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x80022118
CastlevaniaChronicles_main.func_80022118(c, m);
c.RA = 0x80101D50u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x80017CE0
CastlevaniaChronicles_main.func_80017CE0(c, m);
c.A0 = c.S0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 16, c.A0);
c.RA = 0x80101D58u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x80100D18
RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (uint)0x80100D18u);
c.A0 = c.S0;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 16, c.A0);
c.A1 = 16u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(5, c.A1);
c.RA = 0x80101D64u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
// JAL: == 0x8001771C
CastlevaniaChronicles_main.func_8001771C(c, m);
// This is the same counter increment as in func_80101CEC, wrapping at 0xFFFFFFFF.
c.V1 = 2147876864u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
c.V0 = mem.ReadU32((c.V1 - 27912u));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, (c.V1 - 27912u), c.V0);
uint _pgxp_000000AE_110708 = c.V0;
c.V0 = c.V0 + 1u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, _pgxp_000000AE_110708);
mem.WriteU32((c.V1 - 27912u), c.V0);
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (c.V1 - 27912u), c.V0);
// RA and S0 come from the frame that func_80101CEC pushed, not from one pushed here.
c.RA = mem.ReadU32((c.SP + 20u));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, (c.SP + 20u), c.RA);
c.S0 = mem.ReadU32((c.SP + 16u));
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, (c.SP + 16u), c.S0);
uint _pgxp_000000C6_105393 = c.SP;
c.SP = c.SP + 24u;
if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, _pgxp_000000C6_105393);
return;
}
}
}
