/*
 * Draws several groups of 16-by-16 sprites for one object. It fills a single sprite record on the
 * stack and passes it again and again to GsSortFlipSprite and GsSortFastSprite. The object's bytes
 * at +5 and +8 decide which groups run. For each group, func_80028638 turns two of the object's
 * words into a base position, which it leaves in the frame slots SP+248 and SP+252. Per-sprite
 * offsets, sizes and texture bytes come from tables copied from fixed addresses into the frame,
 * and from a table of 28-byte records. Each draw changes only some fields of the shared record, so
 * the order of the groups matters: later draws inherit the fields earlier ones left.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// A0 is never used here except to be reloaded from SP+304 and passed as A1 to every sort call.
    /// A1 points at an object whose bytes +5 and +8 and words +88, +92, +104 and +108 are read. No
    /// value is placed in V0 as a result. S0–S7, FP, RA and SP hold their entry values again on
    /// return. The only early exit is func_80027134 returning -1; every other path reaches the
    /// drawing tests.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102D1C(CpuContext c, IMemory m) {
        // This is a hard cast. Passing any IMemory that is not a PSMemory throws
        // InvalidCastException before any register or memory is changed.
        PSMemory mem = (PSMemory)m;
        // The old SP is kept only so the tracker can record the subtraction. The 304-byte frame
        // holds the following: the sprite record starting at SP+16; offset tables from SP+56 up to
        // SP+247; the two position outputs at SP+248 and SP+252; a spill slot at SP+256; and the
        // saved registers at SP+264..303.
        uint var_80102D1C = c.SP;
        c.SP = (uint)((int)c.SP - 304);
        // Every state change is mirrored to PgxpCpu, but only while Pgxp.CpuTracking is set. The
        // numeric arguments are MIPS register numbers: 0 zero, 2 V0, 3 V1, 4–7 A0–A3, 8–13 T0–T5,
        // 16–23 S0–S7, 29 SP, 30 FP, 31 RA. Any change to which register a step uses must be
        // matched in its tracking call.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-304), c.SP, var_80102D1C);
        // V0 is set to a fixed base address. The constant tables copied into the frame later sit
        // at offsets 340, 356, 364 and 372 from it.
        c.V0 = 2148532224U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // These registers are saved because the body overwrites them. S0–S7 and FP serve as loop
        // cursors, counters and field offsets, and RA is rewritten before every call. The epilogue
        // reloads each one from the same slot.
        mem.WriteU32(c.SP + 300U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 300U, c.RA);
        mem.WriteU32(c.SP + 296U, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 296U, c.FP);
        mem.WriteU32(c.SP + 292U, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 292U, c.S7);
        mem.WriteU32(c.SP + 288U, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 288U, c.S6);
        mem.WriteU32(c.SP + 284U, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 284U, c.S5);
        mem.WriteU32(c.SP + 280U, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 280U, c.S4);
        mem.WriteU32(c.SP + 276U, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 276U, c.S3);
        mem.WriteU32(c.SP + 272U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 272U, c.S2);
        mem.WriteU32(c.SP + 268U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 268U, c.S1);
        mem.WriteU32(c.SP + 264U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 264U, c.S0);
        // Both arguments are parked just above the frame, in the caller's argument area, because
        // A0 and A1 are reused as arguments for every call. SP+304 and SP+308 are reloaded
        // whenever the forwarded pointer or the object pointer is needed again.
        mem.WriteU32(c.SP + 304U, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 304U, c.A0);
        mem.WriteU32(c.SP + 308U, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 308U, c.A1);
        uint var_80102D3C = c.V0;
        // Copies 16 bytes from base+340 into SP+56..71, using three temporaries and then T2 again
        // for the fourth word. The first halfword of each 4-byte entry becomes an x offset in the
        // first two loops of the second group, which step their cursor by 4.
        c.T5 = (uint)((int)c.V0 + 340);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, unchecked((short)340), c.T5, var_80102D3C);
        c.T2 = mem.ReadU32(c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T5, c.T2);
        c.T3 = mem.ReadU32(c.T5 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T5 + 4U, c.T3);
        c.T4 = mem.ReadU32(c.T5 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T5 + 8U, c.T4);
        mem.WriteU32(c.SP + 56U, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 56U, c.T2);
        mem.WriteU32(c.SP + 60U, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 60U, c.T3);
        mem.WriteU32(c.SP + 64U, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 64U, c.T4);
        c.T2 = mem.ReadU32(c.T5 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T5 + 12U, c.T2);
        mem.WriteU32(c.SP + 68U, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 68U, c.T2);
        // T2 takes the object pointer for the byte +5 test and, when that test passes, as the
        // argument to func_80027134.
        c.T2 = mem.ReadU32(c.SP + 308U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 308U, c.T2);
        // Object byte +5, read unsigned, decides whether func_80027134 is consulted. A value of 0
        // to 3 calls it. A value of 4 or higher goes straight to drawing. Example: +5 = 2 makes
        // the call; +5 = 7 skips it.
        c.V0 = mem.ReadU8(c.T2 + 5U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint var_80102DAC = c.V0;
        c.V0 = c.V0 < 4U ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)4), c.V0, var_80102DAC);
        // This flag is set only on the path where func_80027134 returned -1. In that case
        // everything up to the register restore is skipped.
        bool skipDrawing = false;
        if (c.V0 == 0U) {
            // V0 is loaded with 26 on all three paths. That value is what the drawing code stores
            // as the halfword at SP+28, so the +28 field is 26 for every sprite drawn here.
            c.V0 = 26U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 26U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The object pointer goes in A0. RA is set to a fixed return address before the call,
            // as it is before every call in this method.
            c.A0 = c.T2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 10, c.A0);
            c.RA = 2148543904U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80027134(c, m);
            c.V1 = unchecked((uint)-1);
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // Only the exact value -1 (all bits set) aborts. Any other return value, including
            // other negative numbers, continues into the drawing code.
            if (c.V0 == c.V1) {
                c.V0 = 26U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                skipDrawing = true;
            } else {
                c.V0 = 26U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        if (!skipDrawing) {
            // The object pointer is reloaded from its spill slot, so it is valid whether or not
            // func_80027134 ran.
            c.T3 = mem.ReadU32(c.SP + 308U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 308U, c.T3);
            // Sets the sprite-record fields that the first sprite shares with later ones: halfword
            // +28 = 26, +32 = 48 from S0, +34 = 483, and zeros at +40 and +42. Nothing below
            // writes +28, +40 or +42 again. S0 still holds 48 when the second group writes +32,
            // because S registers survive the calls in between.
            c.S0 = 48U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            mem.WriteU16(c.SP + 28U, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28U, c.V0);
            c.V0 = 483U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 32U, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 32U, c.S0);
            mem.WriteU16(c.SP + 34U, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34U, c.V0);
            mem.WriteU16(c.SP + 42U, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42U, 0x0U);
            mem.WriteU16(c.SP + 40U, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40U, 0x0U);
            // Object byte +8 is read sign-extended. Values 128 to 255 count as negative and skip
            // the first sprite. A2 is set to SP+248 on both paths.
            c.V0 = (uint)(sbyte)mem.ReadU8(c.T3 + 8U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if ((int)c.V0 < 0) {
                uint var_80102E2C = c.SP;
                // On the skip path, only A2 is prepared; execution then goes straight to the
                // second-group test.
                c.A2 = (uint)((int)c.SP + 248);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)248), c.A2, var_80102E2C);
            } else {
                uint var_80102E3C = c.SP;
                c.A2 = (uint)((int)c.SP + 248);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)248), c.A2, var_80102E3C);
                // func_80028638 receives object words +104 and +108 plus the addresses SP+248 and
                // SP+252. Afterwards the code reads halfwords from those two slots as its position
                // outputs.
                c.A0 = mem.ReadU32(c.T3 + 104U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 + 104U, c.A0);
                c.A1 = mem.ReadU32(c.T3 + 108U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T3 + 108U, c.A1);
                uint var_80102E70 = c.SP;
                c.A3 = (uint)((int)c.SP + 252);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)252), c.A3, var_80102E70);
                c.RA = 2148543980U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                // The attribute word for the first sprite is 4194304 with bit value 64 OR-ed in,
                // giving 4194368. It is written to SP+16.
                c.V0 = 4194304U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint var_80102E94 = c.V0;
                c.V0 = c.V0 | 0x40U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)64), c.V0, var_80102E94);
                uint var_80102E98 = c.SP;
                c.A0 = (uint)((int)c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, var_80102E98);
                c.A1 = mem.ReadU32(c.SP + 304U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 304U, c.A1);
                // A2 = 14 is the third argument of the sort call. It is set again before every
                // later call, because calls may change argument registers.
                c.A2 = 14U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU32(c.SP + 16U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                c.V0 = 144U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The bytes at +30 and +31 receive 144 and 176. Together with the 16-by-16 size
                // written next, this fixes the first sprite's texture corner.
                mem.WriteU8(c.SP + 30U, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                c.V0 = 176U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 31U, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                c.V0 = 16U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 24U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                mem.WriteU16(c.SP + 26U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                // The position is derived from the outputs: x = SP+248 value - 8 and y = SP+252
                // value - 56, each stored as a halfword. Example: outputs 100 and 120 give x = 92
                // and y = 64. Only the low 16 bits are kept, so overflow wraps silently.
                c.V0 = mem.ReadU16(c.SP + 248U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 248U, c.V0);
                c.V1 = mem.ReadU16(c.SP + 252U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 252U, c.V1);
                uint var_80102F60 = c.V0;
                c.V0 = (uint)((int)c.V0 - 8);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, var_80102F60);
                uint var_80102F64 = c.V1;
                c.V1 = (uint)((int)c.V1 - 56);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-56), c.V1, var_80102F64);
                mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                mem.WriteU16(c.SP + 22U, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                c.RA = 2148544060U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Draws the first sprite, with A0 = SP+16 and A1 = the forwarded first argument.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
            // The second group needs two conditions: object byte +8, now read unsigned, must be 0
            // or 1, and byte +5 must be 0, 1 or 2. Example: +8 = 1 with +5 = 2 draws the group; +8
            // = 1 with +5 = 3 goes on to the range test. A byte +8 of 128 or more fails here as
            // well.
            c.T4 = mem.ReadU32(c.SP + 308U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 308U, c.T4);
            c.V0 = mem.ReadU8(c.T4 + 8U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint var_80102F94 = c.V0;
            c.V0 = c.V0 < 2U ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)2), c.V0, var_80102F94);
            if (c.V0 != 0U) {
                // When +5 is 3 or more, only A2 is set and the whole second group is skipped.
                c.V0 = mem.ReadU8(c.T4 + 5U);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint var_80102FB8 = c.V0;
                c.V0 = c.V0 < 3U ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)3), c.V0, var_80102FB8);
                if (c.V0 == 0U) {
                    uint var_80102FC4 = c.SP;
                    c.A2 = (uint)((int)c.SP + 248);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)248), c.A2, var_80102FC4);
                } else {
                    uint var_80102FCC = c.SP;
                    c.A2 = (uint)((int)c.SP + 248);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)248), c.A2, var_80102FCC);
                    // For the second group, the position comes from object words +88 and +92, not
                    // +104/+108. The new outputs overwrite SP+248 and SP+252.
                    c.A0 = mem.ReadU32(c.T4 + 88U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T4 + 88U, c.A0);
                    c.A1 = mem.ReadU32(c.T4 + 92U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T4 + 92U, c.A1);
                    uint var_80103000 = c.SP;
                    c.A3 = (uint)((int)c.SP + 252);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)252), c.A3, var_80103000);
                    c.RA = 2148544124U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    // Reads a signed global word G from a fixed address. G selects one of four v
                    // values for the loop that follows.
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = mem.ReadU32(c.V0 - 27912U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 27912U, c.V1);
                    // The attribute becomes plain 64, replacing the first sprite's value. Halfword
                    // +34 becomes 485, and +32 is rewritten from S0, which is still 48.
                    c.V0 = 64U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.SP + 16U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                    c.V0 = 485U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.SP + 34U, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34U, c.V0);
                    c.V0 = 224U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.SP + 32U, (ushort)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 32U, c.S0);
                    // Both paths set u = 224; only a negative G has 3 added first. Then v = 64 +
                    // ((G << 2) & 48), so bits 2 and 3 of the adjusted G pick 64, 80, 96 or 112.
                    // Examples: G = 5 gives 20 & 48 = 16, so v = 80. G = 14 gives 56 & 48 = 48, so
                    // v = 112. G = -1 becomes 2, giving 8 & 48 = 0, so v = 64.
                    if ((int)c.V1 >= 0) {
                        mem.WriteU8(c.SP + 30U, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                    } else {
                        mem.WriteU8(c.SP + 30U, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                        uint var_80103144 = c.V1;
                        c.V1 = (uint)((int)c.V1 + 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)3), c.V1, var_80103144);
                    }
                    uint var_8010314C = c.V1;
                    // The masked value fits in a byte, so the byte store at +31 loses nothing.
                    c.V0 = (uint)((int)c.V1 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, var_8010314C);
                    uint var_80103150 = c.V0;
                    c.V0 = c.V0 & 0x30U;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)48), c.V0, var_80103150);
                    uint var_8010315C = c.V0;
                    c.V0 = (uint)((int)c.V0 + 64);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)64), c.V0, var_8010315C);
                    mem.WriteU8(c.SP + 31U, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    // First loop of the second group. S3 counts draws, S1 = 16 supplies both size
                    // halfwords, and S0 walks the table copied to SP+56 in 4-byte steps. The
                    // attribute and the +30, +31, +32 and +34 fields set above stay fixed for all
                    // four draws.
                    c.S3 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                    c.S1 = 16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    uint var_80103190 = c.SP;
                    c.S0 = (uint)((int)c.SP + 56);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)56), c.S0, var_80103190);
                    uint var_80103198 = c.SP;
                    c.A0 = (uint)((int)c.SP + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, var_80103198);
                    while (true) {
                        // The poll sits at the top of each pass, so it runs once per sprite drawn
                        // by the loop.
                        Interrupts.Poll(c, m);
                        c.A2 = 14U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        // The table halfword is read before S0 advances, so pass i uses the entry
                        // at SP+56+4i.
                        c.V0 = mem.ReadU16(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                        uint var_801031A4 = c.S0;
                        c.S0 = (uint)((int)c.S0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, var_801031A4);
                        // The forwarded pointer is reloaded every pass, because A1 is not
                        // preserved across the sort call.
                        c.A1 = mem.ReadU32(c.SP + 304U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 304U, c.A1);
                        c.V1 = mem.ReadU16(c.SP + 248U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 248U, c.V1);
                        uint var_801031C4 = c.S3;
                        c.S3 = (uint)((int)c.S3 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, var_801031C4);
                        mem.WriteU16(c.SP + 24U, (ushort)c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24U, c.S1);
                        mem.WriteU16(c.SP + 26U, (ushort)c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26U, c.S1);
                        // x = SP+248 output + table entry + 1, and y = SP+252 output - 36.
                        // Example: output x 100 with entry 6 gives x = 107; output y 120 gives y =
                        // 84. The outputs sit in the frame and are reread each pass rather than
                        // held in registers across the call.
                        uint var_801031D4 = c.V1;
                        uint var_801031D8 = c.V0;
                        c.V1 = var_801031D4 + var_801031D8;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, var_801031D4, var_801031D8);
                        c.V0 = mem.ReadU16(c.SP + 252U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 252U, c.V0);
                        uint var_801031F0 = c.V1;
                        c.V1 = (uint)((int)c.V1 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, var_801031F0);
                        mem.WriteU16(c.SP + 20U, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20U, c.V1);
                        uint var_80103204 = c.V0;
                        c.V0 = (uint)((int)c.V0 - 36);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-36), c.V0, var_80103204);
                        mem.WriteU16(c.SP + 22U, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22U, c.V0);
                        c.RA = 2148544260U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        uint var_80103228 = c.S3;
                        // The signed count test ends the loop after the fourth draw (S3 = 4), so
                        // exactly table entries 0 to 3 are used.
                        c.V0 = (int)c.S3 < 4 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, unchecked((short)4), c.V0, var_80103228);
                        if (c.V0 == 0U) break;
                        // A0 is reset to the sprite record only when another pass follows. The
                        // code after the loop sets it again for the next group.
                        uint var_80103238 = c.SP;
                        c.A0 = (uint)((int)c.SP + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, var_80103238);
                    }
                    // The second loop reuses the same table with fresh counters, but sets +32 to
                    // 48, +34 to 483, u to 176 and v to 208. It keeps attribute 64 and the
                    // 16-by-16 size.
                    uint var_8010326C = c.SP;
                    c.A0 = (uint)((int)c.SP + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, var_8010326C);
                    c.S3 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                    c.S1 = 16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    uint var_80103280 = c.SP;
                    c.S0 = (uint)((int)c.SP + 56);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)56), c.S0, var_80103280);
                    c.V0 = 48U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.SP + 32U, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32U, c.V0);
                    c.V0 = 483U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.SP + 34U, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34U, c.V0);
                    c.V0 = 176U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.SP + 30U, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                    c.V0 = 208U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.SP + 31U, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    // Like the previous loop, this one draws four fast sprites, one per table
                    // entry.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A2 = 14U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        // The table entry goes to A3, and S0 moves to the next 4-byte entry
                        // straight after the read.
                        c.A3 = mem.ReadU16(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0, c.A3);
                        uint var_801032F8 = c.S0;
                        c.S0 = (uint)((int)c.S0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, var_801032F8);
                        c.A1 = mem.ReadU32(c.SP + 304U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 304U, c.A1);
                        c.V0 = mem.ReadU16(c.SP + 248U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 248U, c.V0);
                        c.V1 = mem.ReadU16(c.SP + 252U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 252U, c.V1);
                        uint var_8010331C = c.S3;
                        c.S3 = (uint)((int)c.S3 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, var_8010331C);
                        mem.WriteU16(c.SP + 24U, (ushort)c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24U, c.S1);
                        mem.WriteU16(c.SP + 26U, (ushort)c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26U, c.S1);
                        // Here x = output + entry with no +1, and y = output - 24. Example: output
                        // x 100 with entry 6 gives x = 106; output y 120 gives y = 96.
                        uint var_8010332C = c.V0;
                        uint var_80103330 = c.A3;
                        c.V0 = var_8010332C + var_80103330;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, var_8010332C, var_80103330);
                        uint var_80103338 = c.V1;
                        c.V1 = (uint)((int)c.V1 - 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-24), c.V1, var_80103338);
                        mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                        mem.WriteU16(c.SP + 22U, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                        c.RA = 2148544372U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        uint var_80103360 = c.S3;
                        c.V0 = (int)c.S3 < 4 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, unchecked((short)4), c.V0, var_80103360);
                        if (c.V0 == 0U) break;
                        uint var_80103370 = c.SP;
                        c.A0 = (uint)((int)c.SP + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, var_80103370);
                    }
                    // The third loop draws seven records from a table of 28-byte records. FP, S7,
                    // S6, S5, S4 and S2 hold the field offsets 16, 12, 24, 20, 8 and 4. Each
                    // offset grows by 28 per pass, while S0 stays at the table base. S1 is the
                    // start address of the current record.
                    uint var_801033D4 = c.SP;
                    c.A0 = (uint)((int)c.SP + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, var_801033D4);
                    c.S3 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                    c.FP = 16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
                    c.S7 = 12U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
                    c.S6 = 24U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                    c.S5 = 20U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                    c.S4 = 8U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    c.S2 = 4U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                    // The table base is a fixed address minus 30776. Record k occupies base+28k
                    // through base+28k+27.
                    c.V0 = 2148663296U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint var_80103420 = c.V0;
                    c.S0 = (uint)((int)c.V0 - 30776);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)-30776), c.S0, var_80103420);
                    c.S1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                    // Each pass draws one record with the flip variant, so all of the
                    // record-driven fields change from sprite to sprite.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A2 = 14U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        // Field addresses for the current record are T1 = +16, T0 = +12, A3 = +24
                        // and V1 = +20. Each offset register is advanced right after use, so the
                        // next pass addresses the next record.
                        uint var_8010345C = c.FP;
                        uint var_80103460 = c.S0;
                        c.T1 = var_8010345C + var_80103460;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(9, 30, 16, c.T1, var_8010345C, var_80103460);
                        uint var_8010346C = c.FP;
                        c.FP = (uint)((int)c.FP + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, unchecked((short)28), c.FP, var_8010346C);
                        uint var_80103470 = c.S7;
                        uint var_80103474 = c.S0;
                        c.T0 = var_80103470 + var_80103474;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 23, 16, c.T0, var_80103470, var_80103474);
                        uint var_80103480 = c.S7;
                        c.S7 = (uint)((int)c.S7 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, unchecked((short)28), c.S7, var_80103480);
                        uint var_80103484 = c.S6;
                        uint var_80103488 = c.S0;
                        c.A3 = var_80103484 + var_80103488;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 22, 16, c.A3, var_80103484, var_80103488);
                        uint var_80103494 = c.S6;
                        c.S6 = (uint)((int)c.S6 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, unchecked((short)28), c.S6, var_80103494);
                        // Record word +0, with bit value 64 set, becomes the attribute at SP+16.
                        c.V0 = mem.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                        uint var_8010349C = c.S5;
                        uint var_801034A0 = c.S0;
                        c.V1 = var_8010349C + var_801034A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 21, 16, c.V1, var_8010349C, var_801034A0);
                        uint var_801034AC = c.V0;
                        c.V0 = c.V0 | 0x40U;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)64), c.V0, var_801034AC);
                        mem.WriteU32(c.SP + 16U, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                        // Record bytes +4 and +8 become the bytes +30 and +31 of the sprite
                        // record.
                        uint var_801034B0 = c.S2;
                        uint var_801034B4 = c.S0;
                        c.V0 = var_801034B0 + var_801034B4;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 16, c.V0, var_801034B0, var_801034B4);
                        c.V0 = mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint var_801034BC = c.S5;
                        c.S5 = (uint)((int)c.S5 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)28), c.S5, var_801034BC);
                        mem.WriteU8(c.SP + 30U, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                        uint var_801034C4 = c.S4;
                        uint var_801034C8 = c.S0;
                        c.V0 = var_801034C4 + var_801034C8;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 16, c.V0, var_801034C4, var_801034C8);
                        c.V0 = mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint var_801034CC = c.S1;
                        c.S1 = (uint)((int)c.S1 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)28), c.S1, var_801034CC);
                        mem.WriteU8(c.SP + 31U, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                        // x = SP+248 output + record halfword +20, and y = SP+252 output + record
                        // halfword +24. Example: outputs 100 and 120 with record values 10 and
                        // 0xFFFC give 110 and 116, because only the low 16 bits of each sum are
                        // stored.
                        c.V0 = mem.ReadU16(c.SP + 248U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 248U, c.V0);
                        uint address1 = c.V1;
                        c.V1 = mem.ReadU16(address1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address1, c.V1);
                        uint var_801034E8 = c.S3;
                        c.S3 = (uint)((int)c.S3 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, var_801034E8);
                        uint var_801034F0 = c.V0;
                        uint var_801034F4 = c.V1;
                        c.V0 = var_801034F0 + var_801034F4;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, var_801034F0, var_801034F4);
                        mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                        c.V0 = mem.ReadU16(c.SP + 252U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 252U, c.V0);
                        c.V1 = mem.ReadU16(c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A3, c.V1);
                        c.A1 = mem.ReadU32(c.SP + 304U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 304U, c.A1);
                        uint var_80103524 = c.V0;
                        uint var_80103528 = c.V1;
                        c.V0 = var_80103524 + var_80103528;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, var_80103524, var_80103528);
                        mem.WriteU16(c.SP + 22U, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22U, c.V0);
                        // Record halfwords +12 and +16 become the size halfwords +24 and +26,
                        // replacing the fixed 16 used by the earlier loops.
                        c.V0 = mem.ReadU16(c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0, c.V0);
                        uint var_8010353C = c.S2;
                        c.S2 = (uint)((int)c.S2 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)28), c.S2, var_8010353C);
                        mem.WriteU16(c.SP + 24U, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                        c.V0 = mem.ReadU16(c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T1, c.V0);
                        uint var_8010354C = c.S4;
                        c.S4 = (uint)((int)c.S4 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)28), c.S4, var_8010354C);
                        mem.WriteU16(c.SP + 26U, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                        c.RA = 2148544568U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The fields +28, +32 and +34 still hold 26, 48 and 483 from earlier
                        // writes.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        uint var_80103570 = c.S3;
                        // The loop ends once S3 reaches 7, so it draws records 0 through 6.
                        c.V0 = (int)c.S3 < 7 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, unchecked((short)7), c.V0, var_80103570);
                        if (c.V0 == 0U) break;
                        uint var_80103580 = c.SP;
                        c.A0 = (uint)((int)c.SP + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, var_80103580);
                    }
                    uint var_80103598 = c.SP;
                    c.A0 = (uint)((int)c.SP + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, var_80103598);
                }
            }
            // Range group. T5 takes the object pointer. Object byte +8 plus 128, masked to 8 bits,
            // is below 6 only when byte +8 is 128 to 133. Examples: 130 gives 258 & 255 = 2, so
            // the group is drawn; 5 gives 133 and 127 gives 255, so both are skipped. On the skip
            // path T5 stays the object pointer, which the next test reads through.
            c.T5 = mem.ReadU32(c.SP + 308U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 308U, c.T5);
            c.V0 = mem.ReadU8(c.T5 + 8U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint var_801035B0 = c.V0;
            c.V0 = (uint)((int)c.V0 + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)128), c.V0, var_801035B0);
            uint var_801035B4 = c.V0;
            c.V0 = c.V0 & 0xFFU;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, var_801035B4);
            uint var_801035B8 = c.V0;
            c.V0 = c.V0 < 6U ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)6), c.V0, var_801035B8);
            if (c.V0 == 0U) {
                c.V0 = 2148532224U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148532224U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint var_801035C8 = c.V0;
                // Copies six bytes from base+356 to SP+72..77. ReadWordLeft and ReadWordRight act
                // like the MIPS lwl/lwr pair and assemble a word from an address that need not be
                // 4-aligned; each merges into the T2 value it is given. WriteWordLeft and
                // WriteWordRight store the word the same way.
                c.T5 = (uint)((int)c.V0 + 356);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, unchecked((short)356), c.T5, var_801035C8);
                c.T2 = mem.ReadWordLeft(c.T2, c.T5 + 3U);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T2 = mem.ReadWordRight(c.T2, c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                // Bytes 4 and 5 are sign-extended into T3 and T4 but stored back as single bytes,
                // so the sign extension does not affect the copy.
                c.T3 = (uint)(sbyte)mem.ReadU8(c.T5 + 4U);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T4 = (uint)(sbyte)mem.ReadU8(c.T5 + 5U);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
                mem.WriteWordLeft(c.SP + 75U, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 75U, c.T2);
                mem.WriteWordRight(c.SP + 72U, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 72U, c.T2);
                mem.WriteU8(c.SP + 76U, (byte)c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 76U, c.T3);
                mem.WriteU8(c.SP + 77U, (byte)c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 77U, c.T4);
                c.V0 = 2148532224U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint var_80103600 = c.V0;
                // The same six-byte copy is made from base+364 to SP+80..85. Entry i of the first
                // copy serves as a start index and entry i of the second as an end index into the
                // 28-byte record table.
                c.T5 = (uint)((int)c.V0 + 364);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, unchecked((short)364), c.T5, var_80103600);
                c.T2 = mem.ReadWordLeft(c.T2, c.T5 + 3U);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T2 = mem.ReadWordRight(c.T2, c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T3 = (uint)(sbyte)mem.ReadU8(c.T5 + 4U);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T4 = (uint)(sbyte)mem.ReadU8(c.T5 + 5U);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
                mem.WriteWordLeft(c.SP + 83U, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 83U, c.T2);
                mem.WriteWordRight(c.SP + 80U, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 80U, c.T2);
                mem.WriteU8(c.SP + 84U, (byte)c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 84U, c.T3);
                mem.WriteU8(c.SP + 85U, (byte)c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 85U, c.T4);
                // T2 reloads the object pointer, whose words +88 and +92 again feed func_80028638.
                c.T2 = mem.ReadU32(c.SP + 308U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 308U, c.T2);
                uint var_801036E4 = c.SP;
                c.A2 = (uint)((int)c.SP + 248);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)248), c.A2, var_801036E4);
                // The index i = byte +8 & 15 is 0 to 5 for the accepted range 128 to 133, so it
                // stays inside both six-byte copies. Example: +8 = 130 gives i = 2, so the start
                // comes from SP+74 and the end from SP+82.
                c.A0 = mem.ReadU32(c.T2 + 88U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 88U, c.A0);
                c.V0 = mem.ReadU8(c.T2 + 8U);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A1 = mem.ReadU32(c.T2 + 92U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T2 + 92U, c.A1);
                uint var_80103700 = c.V0;
                c.V0 = c.V0 & 0xFU;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)15), c.V0, var_80103700);
                uint var_80103704 = c.SP;
                uint var_80103708 = c.V0;
                c.V1 = var_80103704 + var_80103708;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 29, 2, c.V1, var_80103704, var_80103708);
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                // S0 takes the start index, and V0 takes the end index. Both are read as unsigned
                // bytes.
                c.S0 = mem.ReadU8(c.V1 + 72U);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                c.V0 = mem.ReadU8(c.V0 + 80U);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint var_80103714 = c.SP;
                c.A3 = (uint)((int)c.SP + 252);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)252), c.A3, var_80103714);
                // The end index is parked at SP+256 because V0 is the return register and does not
                // survive func_80028638. S0 keeps the start across the call.
                mem.WriteU32(c.SP + 256U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 256U, c.V0);
                c.RA = 2148544744U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                c.T3 = mem.ReadU32(c.SP + 256U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 256U, c.T3);
                // This is a signed compare, but both values are bytes (0 to 255), so it behaves as
                // unsigned. If start >= end, no record is drawn and the range group ends.
                c.S3 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 16, c.S3);
                uint var_8010375C = c.S3;
                uint var_80103760 = c.T3;
                c.V0 = (int)var_8010375C < (int)var_80103760 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 11, c.V0, var_8010375C, var_80103760);
                if (c.V0 == 0U) {
                    uint var_80103770 = c.S3;
                    c.V0 = (uint)((int)c.S3 << 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 3, c.V0, var_80103770);
                } else {
                    uint var_801037C8 = c.S3;
                    // The start offset is ((start << 3) - start) << 2 = start * 28. Example: start
                    // 3 gives 24 - 3 = 21, then 84 = 3 × 28. Each field register is that offset
                    // plus its field position, exactly as in the seven-record loop.
                    c.V0 = (uint)((int)c.S3 << 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 3, c.V0, var_801037C8);
                    uint var_801037CC = c.V0;
                    uint var_801037D0 = c.S3;
                    c.V0 = var_801037CC - var_801037D0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, var_801037CC, var_801037D0);
                    uint var_801037D8 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, var_801037D8);
                    uint var_801037DC = c.V0;
                    // The six field offsets begin at record start + 16, + 12, + 24, + 20, + 8 and
                    // + 4.
                    c.FP = (uint)((int)c.V0 + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, unchecked((short)16), c.FP, var_801037DC);
                    uint var_801037E4 = c.V0;
                    c.S7 = (uint)((int)c.V0 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, unchecked((short)12), c.S7, var_801037E4);
                    uint var_801037F0 = c.V0;
                    c.S6 = (uint)((int)c.V0 + 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, unchecked((short)24), c.S6, var_801037F0);
                    uint var_801037FC = c.V0;
                    c.S5 = (uint)((int)c.V0 + 20);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, unchecked((short)20), c.S5, var_801037FC);
                    uint var_80103808 = c.V0;
                    c.S4 = (uint)((int)c.V0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, unchecked((short)8), c.S4, var_80103808);
                    uint var_80103814 = c.V0;
                    c.S2 = (uint)((int)c.V0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, unchecked((short)4), c.S2, var_80103814);
                    // S0 is the same table base as in the seven-record loop, and S1 points at
                    // record start.
                    c.V1 = 2148663296U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint var_8010382C = c.V1;
                    c.S0 = (uint)((int)c.V1 - 30776);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, unchecked((short)-30776), c.S0, var_8010382C);
                    uint var_80103834 = c.V0;
                    uint var_80103838 = c.S0;
                    c.S1 = var_80103834 + var_80103838;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 16, c.S1, var_80103834, var_80103838);
                    // The body is the same as the seven-record loop, except that S3 runs from
                    // start to end - 1. Example: start 2 and end 5 draws records 2, 3 and 4. The
                    // size, u, v and attribute all come from each record.
                    while (true) {
                        Interrupts.Poll(c, m);
                        uint var_80103878 = c.SP;
                        c.A0 = (uint)((int)c.SP + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, var_80103878);
                        c.A2 = 14U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        uint var_80103884 = c.FP;
                        uint var_80103888 = c.S0;
                        c.T1 = var_80103884 + var_80103888;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(9, 30, 16, c.T1, var_80103884, var_80103888);
                        uint var_80103894 = c.FP;
                        c.FP = (uint)((int)c.FP + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, unchecked((short)28), c.FP, var_80103894);
                        uint var_80103898 = c.S7;
                        uint var_8010389C = c.S0;
                        c.T0 = var_80103898 + var_8010389C;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 23, 16, c.T0, var_80103898, var_8010389C);
                        uint var_801038A8 = c.S7;
                        c.S7 = (uint)((int)c.S7 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, unchecked((short)28), c.S7, var_801038A8);
                        uint var_801038AC = c.S6;
                        uint var_801038B0 = c.S0;
                        c.A3 = var_801038AC + var_801038B0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 22, 16, c.A3, var_801038AC, var_801038B0);
                        // The attribute is the record's first word with bit value 64 set, as in
                        // the seven-record loop.
                        c.V0 = mem.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                        uint var_801038B8 = c.S6;
                        c.S6 = (uint)((int)c.S6 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, unchecked((short)28), c.S6, var_801038B8);
                        uint var_801038BC = c.V0;
                        c.V0 = c.V0 | 0x40U;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)64), c.V0, var_801038BC);
                        mem.WriteU32(c.SP + 16U, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                        uint var_801038C0 = c.S2;
                        uint var_801038C4 = c.S0;
                        c.V0 = var_801038C0 + var_801038C4;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 16, c.V0, var_801038C0, var_801038C4);
                        c.V0 = mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint var_801038CC = c.S5;
                        uint var_801038D0 = c.S0;
                        c.V1 = var_801038CC + var_801038D0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 21, 16, c.V1, var_801038CC, var_801038D0);
                        mem.WriteU8(c.SP + 30U, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                        uint var_801038D8 = c.S4;
                        uint var_801038DC = c.S0;
                        c.V0 = var_801038D8 + var_801038DC;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 16, c.V0, var_801038D8, var_801038DC);
                        c.V0 = mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint var_801038E0 = c.S5;
                        c.S5 = (uint)((int)c.S5 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)28), c.S5, var_801038E0);
                        mem.WriteU8(c.SP + 31U, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                        c.V0 = mem.ReadU16(c.SP + 248U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 248U, c.V0);
                        uint address2 = c.V1;
                        c.V1 = mem.ReadU16(address2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address2, c.V1);
                        uint var_80103904 = c.S1;
                        c.S1 = (uint)((int)c.S1 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)28), c.S1, var_80103904);
                        uint var_8010390C = c.V0;
                        uint var_80103910 = c.V1;
                        c.V0 = var_8010390C + var_80103910;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, var_8010390C, var_80103910);
                        mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                        c.V0 = mem.ReadU16(c.SP + 252U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 252U, c.V0);
                        c.V1 = mem.ReadU16(c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A3, c.V1);
                        c.A1 = mem.ReadU32(c.SP + 304U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 304U, c.A1);
                        uint var_80103950 = c.V0;
                        uint var_80103954 = c.V1;
                        c.V0 = var_80103950 + var_80103954;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, var_80103950, var_80103954);
                        mem.WriteU16(c.SP + 22U, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22U, c.V0);
                        c.V0 = mem.ReadU16(c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0, c.V0);
                        uint var_80103968 = c.S3;
                        c.S3 = (uint)((int)c.S3 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, var_80103968);
                        mem.WriteU16(c.SP + 24U, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                        c.V0 = mem.ReadU16(c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T1, c.V0);
                        uint var_8010397C = c.S2;
                        c.S2 = (uint)((int)c.S2 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)28), c.S2, var_8010397C);
                        mem.WriteU16(c.SP + 26U, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                        c.RA = 2148544952U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        // The end index is reloaded from SP+256 after each draw, because T4 is not
                        // preserved across the sort call.
                        c.T4 = mem.ReadU32(c.SP + 256U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 256U, c.T4);
                        uint var_801039AC = c.S3;
                        uint var_801039B0 = c.T4;
                        c.V0 = (int)var_801039AC < (int)var_801039B0 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 12, c.V0, var_801039AC, var_801039B0);
                        if (c.V0 == 0U) break;
                        // S4 advances only once the loop has decided to continue, while the other
                        // offsets advance inside the body. The net change per pass is still +28.
                        uint var_801039BC = c.S4;
                        c.S4 = (uint)((int)c.S4 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)28), c.S4, var_801039BC);
                    }
                    uint var_801039D8 = c.S4;
                    c.S4 = (uint)((int)c.S4 + 28);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)28), c.S4, var_801039D8);
                }
                // T5 becomes the object pointer again, since the copies above reused it. Both
                // paths therefore reach the next test with the same T5.
                c.T5 = mem.ReadU32(c.SP + 308U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 308U, c.T5);
            }
            // The last group runs when object byte +8, read unsigned, is 134 or more. V1 = SP+88
            // is set on both paths. Example: +8 = 200 draws this group, but not the first sprite
            // (200 is negative as a signed byte), the second group or the range group.
            c.V0 = mem.ReadU8(c.T5 + 8U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint var_80103A90 = c.V0;
            c.V0 = c.V0 < 134U ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)134), c.V0, var_80103A90);
            if (c.V0 != 0U) {
                uint var_80103AA4 = c.SP;
                c.V1 = (uint)((int)c.SP + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, unchecked((short)88), c.V1, var_80103AA4);
            } else {
                uint var_80103AAC = c.SP;
                c.V1 = (uint)((int)c.SP + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, unchecked((short)88), c.V1, var_80103AAC);
                // Copies 160 bytes, as ten 16-byte blocks, from base+372 to SP+88..247. The loop
                // stops when the source pointer reaches base+532.
                c.V0 = 2148532224U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint var_80103AB4 = c.V0;
                c.V0 = (uint)((int)c.V0 + 372);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)372), c.V0, var_80103AB4);
                uint var_80103AB8 = c.V0;
                c.A0 = (uint)((int)c.V0 + 160);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)160), c.A0, var_80103AB8);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.T2 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0, c.T2);
                    c.T3 = mem.ReadU32(c.V0 + 4U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 4U, c.T3);
                    c.T4 = mem.ReadU32(c.V0 + 8U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 8U, c.T4);
                    c.T5 = mem.ReadU32(c.V0 + 12U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 12U, c.T5);
                    // Each pass moves four words. The destination V1 steps only when another block
                    // follows.
                    mem.WriteU32(c.V1, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1, c.T2);
                    mem.WriteU32(c.V1 + 4U, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 4U, c.T3);
                    mem.WriteU32(c.V1 + 8U, c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V1 + 8U, c.T4);
                    mem.WriteU32(c.V1 + 12U, c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V1 + 12U, c.T5);
                    uint var_80103AE0 = c.V0;
                    c.V0 = (uint)((int)c.V0 + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, var_80103AE0);
                    // The exit test compares against the precomputed end address, so exactly ten
                    // blocks are copied.
                    if (c.V0 == c.A0) break;
                    uint var_80103AF0 = c.V1;
                    c.V1 = (uint)((int)c.V1 + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, var_80103AF0);
                }
                uint var_80103B0C = c.V1;
                c.V1 = (uint)((int)c.V1 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, var_80103B0C);
                // G is read again. Adding 3 when it is negative makes the arithmetic shift by 2 a
                // division by 4 that rounds toward zero. k is that quotient & 7, giving 0 to 7.
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint address3 = c.V0 - 27912U;
                c.V0 = mem.ReadU32(address3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
                if ((int)c.V0 < 0) {
                    uint var_80103B30 = c.V0;
                    c.V0 = (uint)((int)c.V0 + 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)3), c.V0, var_80103B30);
                }
                uint var_80103B38 = c.V0;
                c.V0 = (uint)(((int)c.V0) >> (int)2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, var_80103B38);
                uint var_80103B3C = c.V0;
                c.V0 = c.V0 & 0x7U;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)7), c.V0, var_80103B3C);
                uint var_80103B40 = c.V0;
                // S3 = k*4 + k = 5k, which picks a group of five words in the copied area.
                // Example: G = 22 gives 5, so S3 = 25 and words 25 to 29 are used. G = -9 gives -6
                // >> 2 = -2, then & 7 = 6, so S3 = 30. The largest group uses words 35 to 39,
                // which end at SP+247.
                c.V1 = (uint)((int)c.V0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, var_80103B40);
                uint var_80103B4C = c.V1;
                uint var_80103B50 = c.V0;
                c.S3 = var_80103B4C + var_80103B50;
                if (Pgxp.CpuTracking) PgxpCpu.Add(19, 3, 2, c.S3, var_80103B4C, var_80103B50);
                // Positions come from object words +88 and +92 again. The outputs replace SP+248
                // and SP+252.
                c.T2 = mem.ReadU32(c.SP + 308U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 308U, c.T2);
                uint var_80103B5C = c.SP;
                c.A2 = (uint)((int)c.SP + 248);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)248), c.A2, var_80103B5C);
                c.A0 = mem.ReadU32(c.T2 + 88U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 88U, c.A0);
                c.A1 = mem.ReadU32(c.T2 + 92U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T2 + 92U, c.A1);
                uint var_80103B8C = c.SP;
                c.A3 = (uint)((int)c.SP + 252);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)252), c.A3, var_80103B8C);
                c.RA = 2148545120U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                uint var_80103BB0 = c.SP;
                c.A0 = (uint)((int)c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, var_80103BB0);
                // First sprite of this group: attribute 64, +32 = 48 from S2, +34 = 485, u = 224,
                // and w = h = 16.
                c.V0 = 64U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.S2 = 48U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                mem.WriteU32(c.SP + 16U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                c.V0 = 485U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 34U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34U, c.V0);
                c.V0 = 224U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 30U, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                // v is the first byte of word S3+2 of the copy. Example: S3 = 25 reads SP+88 +
                // 27*4 = SP+196.
                uint var_80103BEC = c.S3;
                c.V0 = (uint)((int)c.S3 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, unchecked((short)2), c.V0, var_80103BEC);
                uint var_80103BF0 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, var_80103BF0);
                uint var_80103BF4 = c.SP;
                c.S0 = (uint)((int)c.SP + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)88), c.S0, var_80103BF4);
                uint var_80103BFC = c.S0;
                uint var_80103C00 = c.V0;
                c.V0 = var_80103BFC + var_80103C00;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, var_80103BFC, var_80103C00);
                mem.WriteU16(c.SP + 32U, (ushort)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 32U, c.S2);
                c.V0 = mem.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = mem.ReadU16(c.SP + 248U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 248U, c.V1);
                c.A2 = 14U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU8(c.SP + 31U, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                // The x offset is the halfword at word S3+3, added to the SP+248 output. For S3 =
                // 25 it is read at SP+200.
                uint var_80103C2C = c.S3;
                c.V0 = (uint)((int)c.S3 + 3);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, unchecked((short)3), c.V0, var_80103C2C);
                uint var_80103C30 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, var_80103C30);
                uint var_80103C34 = c.S0;
                uint var_80103C38 = c.V0;
                c.V0 = var_80103C34 + var_80103C38;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, var_80103C34, var_80103C38);
                uint address4 = c.V0;
                c.V0 = mem.ReadU16(address4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address4, c.V0);
                c.A1 = mem.ReadU32(c.SP + 304U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 304U, c.A1);
                uint var_80103C44 = c.V1;
                uint var_80103C48 = c.V0;
                c.V1 = var_80103C44 + var_80103C48;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, var_80103C44, var_80103C48);
                // The y offset is the halfword at word S3+4, added to the SP+252 output. For S3 =
                // 25 it is read at SP+204.
                uint var_80103C58 = c.S3;
                c.V0 = (uint)((int)c.S3 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, unchecked((short)4), c.V0, var_80103C58);
                uint var_80103C5C = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, var_80103C5C);
                uint var_80103C60 = c.S0;
                uint var_80103C64 = c.V0;
                c.V0 = var_80103C60 + var_80103C64;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, var_80103C60, var_80103C64);
                mem.WriteU16(c.SP + 20U, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20U, c.V1);
                c.V1 = mem.ReadU16(c.SP + 252U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 252U, c.V1);
                uint address5 = c.V0;
                c.V0 = mem.ReadU16(address5);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address5, c.V0);
                // S1 = 16 is kept for reuse as both size halfwords of the next sprite too.
                c.S1 = 16U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                mem.WriteU16(c.SP + 24U, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24U, c.S1);
                mem.WriteU16(c.SP + 26U, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26U, c.S1);
                uint var_80103CC0 = c.V1;
                uint var_80103CC4 = c.V0;
                c.V1 = var_80103CC0 + var_80103CC4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, var_80103CC0, var_80103CC4);
                mem.WriteU16(c.SP + 22U, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                c.RA = 2148545260U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Draws with the fast variant. A0, A1 and A2 = 14 were set above.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                uint var_80103CDC = c.SP;
                c.A0 = (uint)((int)c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, var_80103CDC);
                // Second sprite: its attribute is word S3 of the copy with bit value 64 set. For
                // S3 = 25 that word is at SP+188.
                uint var_80103CE0 = c.S3;
                c.V0 = (uint)((int)c.S3 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, var_80103CE0);
                uint var_80103CE4 = c.S0;
                uint var_80103CE8 = c.V0;
                c.V0 = var_80103CE4 + var_80103CE8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, var_80103CE4, var_80103CE8);
                c.A2 = 14U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V1 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                // +34 goes back to 483 for this sprite. +32 is rewritten with 48 from S2.
                c.V0 = 483U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 34U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34U, c.V0);
                uint var_80103D1C = c.S3;
                // S0 now points at word S3+1, whose first byte becomes u. Its position is the two
                // outputs with no offset added.
                c.V0 = (uint)((int)c.S3 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, unchecked((short)1), c.V0, var_80103D1C);
                uint var_80103D20 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, var_80103D20);
                c.A1 = mem.ReadU32(c.SP + 304U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 304U, c.A1);
                c.A3 = mem.ReadU16(c.SP + 252U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 252U, c.A3);
                uint var_80103D38 = c.S0;
                uint var_80103D3C = c.V0;
                c.S0 = var_80103D38 + var_80103D3C;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, var_80103D38, var_80103D3C);
                mem.WriteU16(c.SP + 32U, (ushort)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 32U, c.S2);
                uint var_80103D5C = c.V1;
                c.V1 = c.V1 | 0x40U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)64), c.V1, var_80103D5C);
                mem.WriteU32(c.SP + 16U, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16U, c.V1);
                c.T0 = mem.ReadU8(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.V1 = mem.ReadU16(c.SP + 248U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 248U, c.V1);
                // v is fixed at 208. The size stays 16-by-16 and +28 still holds 26.
                c.V0 = 208U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 31U, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                mem.WriteU16(c.SP + 22U, (ushort)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 22U, c.A3);
                mem.WriteU16(c.SP + 24U, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24U, c.S1);
                mem.WriteU16(c.SP + 26U, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26U, c.S1);
                mem.WriteU16(c.SP + 20U, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20U, c.V1);
                mem.WriteU8(c.SP + 30U, (byte)c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.T0);
                c.RA = 2148545360U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The flip variant draws the group's second and last sprite.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
        }
        // Every saved register is restored from the slots used at entry. No result value is set in
        // V0.
        c.RA = mem.ReadU32(c.SP + 300U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 300U, c.RA);
        c.FP = mem.ReadU32(c.SP + 296U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 296U, c.FP);
        c.S7 = mem.ReadU32(c.SP + 292U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 292U, c.S7);
        c.S6 = mem.ReadU32(c.SP + 288U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 288U, c.S6);
        c.S5 = mem.ReadU32(c.SP + 284U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 284U, c.S5);
        c.S4 = mem.ReadU32(c.SP + 280U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 280U, c.S4);
        c.S3 = mem.ReadU32(c.SP + 276U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 276U, c.S3);
        c.S2 = mem.ReadU32(c.SP + 272U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 272U, c.S2);
        c.S1 = mem.ReadU32(c.SP + 268U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 268U, c.S1);
        c.S0 = mem.ReadU32(c.SP + 264U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 264U, c.S0);
        uint var_80103EBC = c.SP;
        // Releases the 304-byte frame. The argument slots at SP+304 and SP+308 belong to the
        // caller and are left as written.
        c.SP = (uint)((int)c.SP + 304);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)304), c.SP, var_80103EBC);
        return;
    }
}
