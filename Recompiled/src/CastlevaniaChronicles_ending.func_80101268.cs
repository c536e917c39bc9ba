/*
 * Updates one object whose base address is in S0. It first adds V1 shifted left by 8 to V0 and
 * stores the sum at offset 160. It then scans a table of 48-byte records for one whose first byte
 * matches A2, writes 0x40 into that byte and passes S0 to the routine at 0x80100B48. Next it
 * counts down the word at offset 124 and branches on the new count. At zero it sets the fields at
 * 5, 100 and 86. Below 49 it may bump offset 84 and, on multiples of eight, fill offsets 148 to
 * 160 and claim the first record whose leading byte is 0xFF the same way. It ends by restoring S0,
 * RA and the stack frame.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Dispatch.Dispatcher;

using System.Runtime.CompilerServices;

public static partial class CastlevaniaChronicles_ending {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101268_ending(CpuContext c, IMemory m) {PSMemory memory = (PSMemory)m;
uint src;
uint srcS;
uint srcT;
bool found;

src = c.V1;
// Shifting by 8 and adding means V1 = 2 and V0 = 0x100 give 0x300 at offset 160.
c.V1 = c.V1 << 8;if(Pgxp.CpuTracking) { Sll(3, 3, 8, c.V1, src); }

srcS = c.V0; srcT = c.V1;
c.V0 = srcS + srcT;if(Pgxp.CpuTracking) { Add(2, 2, 3, c.V0, srcS, srcT); }

memory.WriteU32(c.S0 + 160u, c.V0);if(Pgxp.CpuTracking) { Sw(2, c.S0 + 160u, c.V0); }

found = false;
// The scan starts from the A0 (record address), A1 (index) and A2 (byte to match) the caller left.
// Each pass that finds no match steps the index by 1 and the address by 48. It stops at a match or
// when the signed index reaches 80.
while (true) {
        // Pending interrupts are serviced once per iteration of the scan.
        Interrupts.Poll(c, m);
c.V0 = memory.ReadU8(c.A0);if(Pgxp.CpuTracking) { Invalidate(2); }

if (c.V0 == c.A2) {
c.V0 = 0xFFFFFFFF;if(Pgxp.CpuTracking) { Const(2, c.V0); }

found = true;
break;
}
c.V0 = 0xFFFFFFFF;if(Pgxp.CpuTracking) { Const(2, c.V0); }

src = c.A1;
c.A1 = c.A1 + 1u;if(Pgxp.CpuTracking) { Addi(5, 5, 1, c.A1, src); }

c.V0 = ((int)c.A1 < 80) ? 1u : 0u;if(Pgxp.CpuTracking) { Slti(2, 5, 80, c.V0, c.A1); }

if (c.V0 == 0u) {
break;
}
src = c.A0;
c.A0 = c.A0 + 48u;if(Pgxp.CpuTracking) { Addi(4, 4, 48, c.A0, src); }
}
// With no match, A1 becomes -1, the same as V0, so the comparison below skips the marking step.
if (!found) {
src = c.A0;
c.A0 = c.A0 + 48u;if(Pgxp.CpuTracking) { Addi(4, 4, 48, c.A0, src); }

c.A1 = 0xFFFFFFFF;if(Pgxp.CpuTracking) { Const(5, c.A1); }

c.V0 = 0xFFFFFFFF;if(Pgxp.CpuTracking) { Const(2, c.V0); }
}

// After a match, A1 holds the matching index, which differs from the -1 in V0. Marking therefore
// runs only when a record was found.
if (c.A1 == c.V0) {
c.V0 = 0x80110000;if(Pgxp.CpuTracking) { Lui(2, c.V0); }
}
else {
c.V0 = 0x80110000;if(Pgxp.CpuTracking) { Lui(2, c.V0); }

src = c.V0;
c.V0 = c.V0 + 0x2BC0u;if(Pgxp.CpuTracking) { Addi(2, 2, 11200, c.V0, src); }

src = c.A1;
// The next lines form 0x80112BC0 + A1*48 as ((A1 << 1) + A1) << 4. For example, index 5 gives
// 0x80112BC0 + 0xF0 = 0x80112CB0.
c.V1 = c.A1 << 1;if(Pgxp.CpuTracking) { Sll(3, 5, 1, c.V1, src); }

srcS = c.V1; srcT = c.A1;
c.V1 = srcS + srcT;if(Pgxp.CpuTracking) { Add(3, 3, 5, c.V1, srcS, srcT); }

src = c.V1;
c.V1 = c.V1 << 4;if(Pgxp.CpuTracking) { Sll(3, 3, 4, c.V1, src); }

srcS = c.V1; srcT = c.V0;
c.V1 = srcS + srcT;if(Pgxp.CpuTracking) { Add(3, 3, 2, c.V1, srcS, srcT); }

c.V0 = 0x40;if(Pgxp.CpuTracking) { Const(2, c.V0); }

// Only the record's first byte is overwritten. Because 0x40 differs from 0xFF, the later scan for
// 0xFF skips this record.
memory.WriteU8(c.V1, (byte)(c.V0));if(Pgxp.CpuTracking) { InvalidateMem(c.V1, c.V0); }

c.A0 = c.S0;if(Pgxp.CpuTracking) { Move(4, 16, c.A0); }

// RA carries the return address, and Call dispatches 0x80100B48 with the object base in A0.
c.RA = 0x801012C8;if(Pgxp.CpuTracking) { Const(31, c.RA); }

Call(c, m, 0x80100B48);
}

c.V0 = memory.ReadU32(c.S0 + 124u);if(Pgxp.CpuTracking) { Lw(2, c.S0 + 124u, c.V0); }

// The count is stored back only when it was positive. It therefore stops at zero, and a zero or
// negative value is left as it was.
if ((int)c.V0 <= 0) {
src = c.V0;
c.V0 = c.V0 + 4294967295u;if(Pgxp.CpuTracking) { Addi(2, 2, -1, c.V0, src); }
}
else {
src = c.V0;
c.V0 = c.V0 + 4294967295u;if(Pgxp.CpuTracking) { Addi(2, 2, -1, c.V0, src); }

memory.WriteU32(c.S0 + 124u, c.V0);if(Pgxp.CpuTracking) { Sw(2, c.S0 + 124u, c.V0); }
}

c.V1 = memory.ReadU32(c.S0 + 124u);if(Pgxp.CpuTracking) { Lw(3, c.S0 + 124u, c.V1); }

// Once the count is zero, this branch runs again on every later call. The Slti result on the next
// line is overwritten at once by 1.
if (c.V1 == 0u) {
c.V0 = ((int)c.V1 < 49) ? 1u : 0u;if(Pgxp.CpuTracking) { Slti(2, 3, 49, c.V0, c.V1); }

c.V0 = 1u;if(Pgxp.CpuTracking) { Const(2, c.V0); }

memory.WriteU8(c.S0 + 5u, (byte)(c.V0));if(Pgxp.CpuTracking) { InvalidateMem(c.S0 + 5u, c.V0); }

c.V0 = 12u;if(Pgxp.CpuTracking) { Const(2, c.V0); }

memory.WriteU32(c.S0 + 100u, c.V0);if(Pgxp.CpuTracking) { Sw(2, c.S0 + 100u, c.V0); }

c.V0 = 0xC0u;if(Pgxp.CpuTracking) { Const(2, c.V0); }

memory.WriteU16(c.S0 + 86u, (ushort)(c.V0));if(Pgxp.CpuTracking) { Sh(2, c.S0 + 86u, c.V0); }
}
else {
// Counts of 49 and above skip every remaining update.
c.V0 = ((int)c.V1 < 49) ? 1u : 0u;if(Pgxp.CpuTracking) { Slti(2, 3, 49, c.V0, c.V1); }

if (c.V0 == 0u) {
c.V0 = 0x8u;if(Pgxp.CpuTracking) { Const(2, c.V0); }
}
else {
c.V0 = 0x8u;if(Pgxp.CpuTracking) { Const(2, c.V0); }

// The halfword at 84 grows by one only on the call where the count is exactly 8.
if (c.V1 == c.V0) {
c.V0 = memory.ReadU16(c.S0 + 84u);if(Pgxp.CpuTracking) { Lh(2, c.S0 + 84u, c.V0); }

src = c.V0;
c.V0 = c.V0 + 1u;if(Pgxp.CpuTracking) { Addi(2, 2, 1, c.V0, src); }

memory.WriteU16(c.S0 + 84u, (ushort)(c.V0));if(Pgxp.CpuTracking) { Sh(2, c.S0 + 84u, c.V0); }
}

c.V0 = memory.ReadU32(c.S0 + 124u);if(Pgxp.CpuTracking) { Lw(2, c.S0 + 124u, c.V0); }

src = c.V0;
c.V0 = c.V0 & 7u;if(Pgxp.CpuTracking) { Andi(2, 2, 7, c.V0, src); }

// Only counts whose low three bits are zero, such as 48, 40 or 8, reach the block that fills
// offsets 148 to 160.
if (c.V0 != 0u) {
c.V0 = 0u << 16 | 0xD000u;if(Pgxp.CpuTracking) { Ori(2, 0, 0xD000, c.V0, 0u); }
}
else {
c.V0 = 0u << 16 | 0xD000u;if(Pgxp.CpuTracking) { Ori(2, 0, 0xD000, c.V0, 0u); }

memory.WriteU32(c.S0 + 148u, c.V0);if(Pgxp.CpuTracking) { Sw(2, c.S0 + 148u, c.V0); }

c.V0 = 0x6500u;if(Pgxp.CpuTracking) { Const(2, c.V0); }

memory.WriteU32(c.S0 + 156u, c.V0);if(Pgxp.CpuTracking) { Sw(2, c.S0 + 156u, c.V0); }

c.RA = 0x8010134Cu;if(Pgxp.CpuTracking) { Const(31, c.RA); }

// The result is masked to 0..3, then 2 is subtracted, giving -2..1, which is then shifted left by
// 8. A result of 3 adds 0x100, storing 0xD100 at 152. A result of 0 subtracts 0x200, storing
// 0xCE00.
CastlevaniaChronicles_main.func_80014754(c, m);
src = c.V0;
c.V0 = c.V0 & 3u;if(Pgxp.CpuTracking) { Andi(2, 2, 3, c.V0, src); }

src = c.V0;
c.V1 = c.V0 + 4294967294u;if(Pgxp.CpuTracking) { Addi(3, 2, -2, c.V1, src); }

c.V0 = memory.ReadU32(c.S0 + 148u);if(Pgxp.CpuTracking) { Lw(2, c.S0 + 148u, c.V0); }

src = c.V1;
c.V1 = c.V1 << 8;if(Pgxp.CpuTracking) { Sll(3, 3, 8, c.V1, src); }

srcS = c.V0; srcT = c.V1;
c.V0 = srcS + srcT;if(Pgxp.CpuTracking) { Add(2, 2, 3, c.V0, srcS, srcT); }

memory.WriteU32(c.S0 + 152u, c.V0);if(Pgxp.CpuTracking) { Sw(2, c.S0 + 152u, c.V0); }

c.RA = 0x80101368u;if(Pgxp.CpuTracking) { Const(31, c.RA); }

// A second result offsets the 0x6500 at 156 the same way, and the sum goes to 160.
CastlevaniaChronicles_main.func_80014754(c, m);
src = c.V0;
c.V0 = c.V0 & 3u;if(Pgxp.CpuTracking) { Andi(2, 2, 3, c.V0, src); }

src = c.V0;
c.V1 = c.V0 + 4294967294u;if(Pgxp.CpuTracking) { Addi(3, 2, -2, c.V1, src); }

// This scan resets the index to 0 and the address to the table start at 0x80112BC0, looking for a
// first byte of 0xFF.
c.A1 = 0u;if(Pgxp.CpuTracking) { Move(5, 0, c.A1); }

c.A2 = 0xFFu;if(Pgxp.CpuTracking) { Const(6, c.A2); }

c.V0 = 0x80110000;if(Pgxp.CpuTracking) { Lui(2, c.V0); }

src = c.V0;
c.A0 = c.V0 + 0x2BC0u;if(Pgxp.CpuTracking) { Addi(4, 2, 11200, c.A0, src); }

c.V0 = memory.ReadU32(c.S0 + 156u);if(Pgxp.CpuTracking) { Lw(2, c.S0 + 156u, c.V0); }

src = c.V1;
c.V1 = c.V1 << 8;if(Pgxp.CpuTracking) { Sll(3, 3, 8, c.V1, src); }

srcS = c.V0; srcT = c.V1;
c.V0 = srcS + srcT;if(Pgxp.CpuTracking) { Add(2, 2, 3, c.V0, srcS, srcT); }

memory.WriteU32(c.S0 + 160u, c.V0);if(Pgxp.CpuTracking) { Sw(2, c.S0 + 160u, c.V0); }

found = false;
while (true) {
        Interrupts.Poll(c, m);
c.V0 = memory.ReadU8(c.A0);if(Pgxp.CpuTracking) { Invalidate(2); }

if (c.V0 == c.A2) {
c.V0 = 0xFFFFFFFF;if(Pgxp.CpuTracking) { Const(2, c.V0); }

found = true;
break;
}
c.V0 = 0xFFFFFFFF;if(Pgxp.CpuTracking) { Const(2, c.V0); }

src = c.A1;
c.A1 = c.A1 + 1u;if(Pgxp.CpuTracking) { Addi(5, 5, 1, c.A1, src); }

c.V0 = ((int)c.A1 < 80) ? 1u : 0u;if(Pgxp.CpuTracking) { Slti(2, 5, 80, c.V0, c.A1); }

if (c.V0 == 0u) {
break;
}
src = c.A0;
c.A0 = c.A0 + 48u;if(Pgxp.CpuTracking) { Addi(4, 4, 48, c.A0, src); }
}
if (!found) {
src = c.A0;
c.A0 = c.A0 + 48u;if(Pgxp.CpuTracking) { Addi(4, 4, 48, c.A0, src); }

c.A1 = 0xFFFFFFFF;if(Pgxp.CpuTracking) { Const(5, c.A1); }

c.V0 = 0xFFFFFFFF;if(Pgxp.CpuTracking) { Const(2, c.V0); }
}

if (c.A1 == c.V0) {
c.V0 = 0x80110000;if(Pgxp.CpuTracking) { Lui(2, c.V0); }
}
else {
c.V0 = 0x80110000;if(Pgxp.CpuTracking) { Lui(2, c.V0); }

src = c.V0;
c.V0 = c.V0 + 0x2BC0u;if(Pgxp.CpuTracking) { Addi(2, 2, 11200, c.V0, src); }

src = c.A1;
c.V1 = c.A1 << 1;if(Pgxp.CpuTracking) { Sll(3, 5, 1, c.V1, src); }

srcS = c.V1; srcT = c.A1;
c.V1 = srcS + srcT;if(Pgxp.CpuTracking) { Add(3, 3, 5, c.V1, srcS, srcT); }

src = c.V1;
c.V1 = c.V1 << 4;if(Pgxp.CpuTracking) { Sll(3, 3, 4, c.V1, src); }

srcS = c.V1; srcT = c.V0;
c.V1 = srcS + srcT;if(Pgxp.CpuTracking) { Add(3, 3, 2, c.V1, srcS, srcT); }

c.V0 = 0x40;if(Pgxp.CpuTracking) { Const(2, c.V0); }

memory.WriteU8(c.V1, (byte)(c.V0));if(Pgxp.CpuTracking) { InvalidateMem(c.V1, c.V0); }

c.A0 = c.S0;if(Pgxp.CpuTracking) { Move(4, 16, c.A0); }

c.RA = 0x80101574;if(Pgxp.CpuTracking) { Const(31, c.RA); }

Call(c, m, 0x80100B48);
}
}
}
}

// RA and S0 come back from SP+20 and SP+16 before the 24-byte frame is released.
c.RA = memory.ReadU32(c.SP + 20u);if(Pgxp.CpuTracking) { Lw(31, c.SP + 20u, c.RA); }

c.S0 = memory.ReadU32(c.SP + 16u);if(Pgxp.CpuTracking) { Lw(16, c.SP + 16u, c.S0); }

src = c.SP;
 c.SP = c.SP + 24u;if(Pgxp.CpuTracking) { Addi(29, 29, 24, c.SP, src); }

    }
}
