/*
 * Updates 40-byte records in a table that starts 1120 bytes below 0x80120000, using the object
 * pointer passed in A0. When the word at A0+172 is nonzero, the routine does nothing. When bit
 * 0x2000 of A0+116 is clear, it first updates ten records, each steered toward the one before it
 * through func_80012B8C and func_8001468C. It then moves four more records and two records in a
 * nearby block by their own velocity. When that bit is set, it lays out fourteen records as a
 * chain that starts from a point derived from A0+88 and A0+92. The code is a register-level
 * translation of a MIPS routine: c holds the registers, e reads and writes guest memory, and each
 * step is reported to PgxpCpu when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using CPUContext = RecompOne.Runtime.Context.CpuContext;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Takes no C# arguments beyond the CPU context and memory. Its real input is c.A0, a pointer
    /// to an object whose fields at offsets 6, 88, 92, 116 and 172 steer the work. It returns
    /// nothing in V0 that callers can rely on, and it writes only through e into the record table
    /// and the list it fills.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106880(CPUContext c, IMemory m)
    {
        // All reads and writes go through the concrete PSMemory. If m is any other IMemory, the
        // cast throws InvalidCastException before any register or memory changes.
        var e = (PSMemory)m;

        // src and src2 hold operand values from before an instruction overwrites its destination.
        // This lets the Pgxp calls receive the inputs even for in-place updates such as S2 = S2 -
        // 1120.
        uint src;
        uint src2;
        // Reserves a 64-byte stack frame. SP+16 and SP+18 are two scratch halfwords that
        // func_8001468C fills. SP+24 through SP+60 hold the saved S0–S7, FP and RA, which the
        // epilogue at the end restores in matching slots.
        src = c.SP;
        c.SP -= 64;
        // Each Pgxp line reports the operation just performed. Its leading numbers are MIPS
        // register numbers (29 sp, 30 fp, 31 ra, 2/3 v0/v1, 4–7 a0–a3, 8–10 t0–t2, 16–23 s0–s7),
        // and these are followed by the result and source values.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, src);
        // FP is saved before it is overwritten with A0, so the caller's FP survives in SP+56. From
        // here on, FP is the object pointer for the whole routine.
        e.WriteU32(c.SP + 56, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 56, c.FP);
        c.FP = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 4, c.FP);
        e.WriteU32(c.SP + 60, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60, c.RA);
        // S0–S7 are callee-saved and every branch below uses them as loop state. Each one is
        // stored so the epilogue can hand the caller's values back unchanged.
        e.WriteU32(c.SP + 52, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52, c.S7);
        e.WriteU32(c.SP + 48, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48, c.S6);
        e.WriteU32(c.SP + 44, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44, c.S5);
        e.WriteU32(c.SP + 40, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
        e.WriteU32(c.SP + 36, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
        e.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
        e.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        e.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        // A nonzero word at object+172 skips both branches and goes straight to the register
        // restore. In that case no record is touched.
        c.V0 = e.ReadU32(c.FP + 172);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 172, c.V0);
        if (c.V0 == 0)
        {
            // Bit 0x2000 of the word at object+116 selects the mode. When it is clear, the three
            // update loops below run. When it is set, the else branch at the end rebuilds fourteen
            // records as a chain.
            c.V0 = e.ReadU32(c.FP + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 116, c.V0);
            src = c.V0;
            c.V0 = c.V0 & 0x2000;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x2000, c.V0, src);
            if (c.V0 == 0)
            {
                // S5 is the record index, which runs from 0 to 9 in this loop. S7 is the base of a
                // table of 4-byte entries, each holding two halfwords. S6 is a rounding constant.
                // S2 points at the current 40-byte record.
                c.S5 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                c.S7 = c.V0 + 29940;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, 29940, c.S7, src);
                src = 0;
                // 0x8000 is half of 1.0 in 16.16 fixed point. Adding it before an arithmetic shift
                // right by 16 rounds to the nearest integer. For example, 0x00018000 plus 0x8000
                // gives 0x00020000, which becomes 2, while 0x00017FFF becomes 1.
                c.S6 = 32768;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(22, 0, 32768, c.S6, src);
                c.S2 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                src = c.S2;
                c.S2 = c.S2 - 1120;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, -1120, c.S2, src);
                // Visits the ten records at S2 = base + 40·S5. The break near the bottom exits
                // once S5 reaches 10, and S2 advances only when another pass follows.
                while (true)
                {
                    // Poll runs once per record, so whatever it does happens between record
                    // updates and never in the middle of one.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // The signed halfword at offset 18 chooses the path. A nonzero value steers
                    // the record from its neighbour. Zero re-seeds the record from the lookup
                    // tables in the else branch further down.
                    c.V0 = (uint)(short)e.ReadU16(c.S2 + 18);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 18, c.V0);
                    if (c.V0 != 0)
                    {
                        c.V0 = 0x80120000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Loads the position words at offsets 0 and 4 and the velocity words at
                        // offsets 8 and 12. The position is what func_80012B8C receives below; the
                        // velocity is rebuilt further down.
                        c.A1 = e.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1);
                        c.V1 = e.ReadU32(c.S2 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 8, c.V1);
                        c.A0 = e.ReadU32(c.S2 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 4, c.A0);
                        c.V0 = e.ReadU32(c.S2 + 12);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 12, c.V0);
                        src = c.A1;
                        src2 = c.V1;
                        // Forms the next position as position plus velocity, then rounds it to
                        // integer pixels with the 0x8000 bias. For example, x = 0x00640000 with vx
                        // = 0x00012000 gives 0x00652000, which rounds to 101.
                        c.S1 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 5, 3, c.S1, src, src2);
                        src = c.A0;
                        src2 = c.V0;
                        c.A3 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 4, 2, c.A3, src, src2);
                        src = c.S1;
                        src2 = c.S6;
                        c.V0 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 22, c.V0, src, src2);
                        src = c.V0;
                        c.S1 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 16, c.S1, src);
                        src = c.A3;
                        src2 = c.S6;
                        c.V0 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 22, c.V0, src, src2);
                        src = c.V0;
                        c.A3 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, src);
                        src = c.A3;
                        // A rounded y of 223 or more is clamped to 222. Only then is the halfword
                        // at offset 20 set to 0x8000. The flag is read twice further down to
                        // divide the velocity by 8 and to stop velocity passing back to the
                        // previous record.
                        c.V0 = (uint)((int)c.A3 < 223 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 223, c.V0, src);
                        if (c.V0 != 0)
                        {
                            // Offset 20 is cleared on both paths so the flag reflects only this
                            // frame's clamp.
                            e.WriteU16(c.S2 + 20, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 20, 0);
                        }
                        else
                        {
                            e.WriteU16(c.S2 + 20, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 20, 0);
                            c.A3 = 222;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            c.V0 = 0xFFFF8000;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU16(c.S2 + 20, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 20, c.V0);
                        }
                        // The rounded next x and the clamped y become the third and fourth
                        // arguments (A2, A3). The previous record's point becomes the first two.
                        c.A2 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                        // Computes (S5 − 1)·40 as ((n·4)+n)·8 and adds the table base, giving the
                        // record before this one. For S5 = 3 that is base+80. For S5 = 0 the
                        // address falls 40 bytes before the table's first record.
                        src = c.S5;
                        c.V1 = c.S5 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 21, -1, c.V1, src);
                        src = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, src);
                        src = c.V0;
                        src2 = c.V1;
                        c.V0 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src, src2);
                        src = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, src);
                        c.T2 = 0x80120000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                        src = c.T2;
                        c.T2 = c.T2 - 1120;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, -1120, c.T2, src);
                        src = c.V0;
                        src2 = c.T2;
                        c.S4 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(20, 2, 10, c.S4, src, src2);
                        // Offsets 24 and 28 of the previous record hold a point in 16.16. It is
                        // rounded to integers the same way as above, to serve as A0 and A1.
                        c.A0 = e.ReadU32(c.S4 + 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 24, c.A0);
                        c.A1 = e.ReadU32(c.S4 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 28, c.A1);
                        src = c.A0;
                        src2 = c.S6;
                        c.A0 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 22, c.A0, src, src2);
                        src = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, src);
                        src = c.A1;
                        src2 = c.S6;
                        c.A1 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 22, c.A1, src, src2);
                        src = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, src);
                        // RA is loaded with a return address only so register 31 carries a value
                        // into the callee. Control comes back here because the callee returns
                        // normally as a C# method.
                        c.RA = 0x80106BAC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Calls func_80012B8C with (previous x, previous y, next x, clamped next
                        // y) in A0–A3. Its V0 result drives both the halfword at offset 16 and the
                        // offsets read back after func_8001468C.
                        CastlevaniaChronicles_main.func_80012B8C(c, m);
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        src = c.SP;
                        // Passes the two scratch halfwords at SP+16 and SP+18 as out-addresses.
                        // func_8001468C leaves two signed halfwords there, which are read back
                        // right after the call.
                        c.A1 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, src);
                        src = c.SP;
                        c.A2 = c.SP + 18;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 18, c.A2, src);
                        src = c.A0;
                        // Keeps the low 7 bits of the result and shifts them right by 3, so offset
                        // 16 gets a value from 0 to 15. For example, 100 gives 100 & 127 = 100,
                        // and 100 >> 3 = 12. A result of 200 gives 72, then 9.
                        c.V0 = c.A0 & 127;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 127, c.V0, src);
                        src = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, src);
                        e.WriteU16(c.S2 + 16, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 16, c.V0);
                        c.RA = 0x80106BCC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // A0 still holds the func_80012B8C result, so func_8001468C receives it
                        // along with the two out-addresses.
                        CastlevaniaChronicles_main.func_8001468C(c, m);
                        // Both halfwords are read sign-extended, then shifted left by 4 before
                        // being added to raw 16.16 words. An output of −3 therefore moves the
                        // point by −48 raw units.
                        c.S1 = (uint)(short)e.ReadU16(c.SP + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.SP + 16, c.S1);
                        c.A3 = (uint)(short)e.ReadU16(c.SP + 18);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 18, c.A3);
                        c.V0 = e.ReadU32(c.S4 + 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 24, c.V0);
                        c.V1 = e.ReadU32(c.S4 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 28, c.V1);
                        src = c.S1;
                        c.S1 = c.S1 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 4, c.S1, src);
                        src = c.A3;
                        c.A3 = c.A3 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 4, c.A3, src);
                        src = c.V0;
                        src2 = c.S1;
                        // The new position is the previous record's point at offsets 24 and 28
                        // plus the scaled offsets. This keeps each record attached to the one
                        // before it.
                        c.T0 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 2, 17, c.T0, src, src2);
                        src = c.V1;
                        src2 = c.A3;
                        c.T1 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(9, 3, 7, c.T1, src, src2);
                        // The old position must be read before offsets 0 and 4 are overwritten,
                        // because the displacement below is new minus old.
                        c.V0 = e.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                        c.V1 = e.ReadU32(c.S2 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 4, c.V1);
                        e.WriteU32(c.S2, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S2, c.T0);
                        e.WriteU32(c.S2 + 4, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S2 + 4, c.T1);
                        src = c.T0;
                        src2 = c.V0;
                        // S0 and S3 are how far the record moved this frame in raw 16.16 units.
                        // They feed the velocity update.
                        c.S0 = src - src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 8, 2, c.S0, src, src2);
                        src = c.T1;
                        src2 = c.V1;
                        c.S3 = src - src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 9, 3, c.S3, src, src2);
                        src = c.S0;
                        // Multiplies dx by 15 as (dx << 4) − dx, before the division by 64 below.
                        // The effect is that 15/64 of the movement is added to the x velocity.
                        c.V0 = c.S0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 4, c.V0, src);
                        src = c.V0;
                        src2 = c.S0;
                        c.A0 = src - src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 16, c.A0, src, src2);
                        src = c.S1;
                        src2 = c.T0;
                        // Offsets 24 and 28 of this record become the new position plus the same
                        // scaled offset again. They are the point the next record reads as its
                        // anchor.
                        c.V0 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 8, c.V0, src, src2);
                        e.WriteU32(c.S2 + 24, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 24, c.V0);
                        src = c.A3;
                        src2 = c.T1;
                        c.V0 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 9, c.V0, src, src2);
                        // Adding 63 to a negative value before the arithmetic shift by 6 makes the
                        // division by 64 round toward zero. For example, 15·128 = 1920 gives 30,
                        // and −1920 + 63 = −1857 shifted by 6 gives −30 instead of −31.
                        if ((int)c.A0 >= 0)
                        {
                            e.WriteU32(c.S2 + 28, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 28, c.V0);
                        }
                        else
                        {
                            e.WriteU32(c.S2 + 28, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 28, c.V0);
                            src = c.A0;
                            c.A0 = c.A0 + 63;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 63, c.A0, src);
                        }
                        // Makes the same 15/64 scaling of dy, with the same round-toward-zero
                        // correction for negatives.
                        src = c.S3;
                        c.V0 = c.S3 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 4, c.V0, src);
                        src = c.V0;
                        src2 = c.S3;
                        c.V0 = src - src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, src, src2);
                        if ((int)c.V0 >= 0)
                        {
                            src = c.A0;
                            c.S0 = (uint)((int)c.A0 >> 6);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 4, 6, c.S0, src);
                        }
                        else
                        {
                            src = c.A0;
                            c.S0 = (uint)((int)c.A0 >> 6);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 4, 6, c.S0, src);
                            src = c.V0;
                            c.V0 = c.V0 + 63;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 63, c.V0, src);
                        }
                        src = c.V0;
                        c.S3 = (uint)((int)c.V0 >> 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 2, 6, c.S3, src);
                        // The velocity gains 15/64 of the displacement. The sum is then scaled by
                        // 3/4: it is tripled, 3 is added when negative, and it is shifted right by
                        // 2. For example, −5 becomes −15, then −12, then −3.
                        c.S1 = e.ReadU32(c.S2 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S2 + 8, c.S1);
                        c.A3 = e.ReadU32(c.S2 + 12);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S2 + 12, c.A3);
                        src = c.S1;
                        src2 = c.S0;
                        c.S1 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 16, c.S1, src, src2);
                        src = c.S1;
                        c.V0 = c.S1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, src);
                        src = c.V0;
                        src2 = c.S1;
                        c.V0 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, src, src2);
                        if ((int)c.V0 >= 0)
                        {
                            src = c.A3;
                            src2 = c.S3;
                            c.A3 = src + src2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 19, c.A3, src, src2);
                        }
                        else
                        {
                            src = c.A3;
                            src2 = c.S3;
                            c.A3 = src + src2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 19, c.A3, src, src2);
                            src = c.V0;
                            c.V0 = c.V0 + 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, src);
                        }
                        src = c.V0;
                        c.S1 = (uint)((int)c.V0 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 2, c.S1, src);
                        // Makes the same 3/4 scaling for y. The scaled x is kept in A0 and the
                        // scaled y in V1 for storing at offsets 32 and 36.
                        src = c.A3;
                        c.V0 = c.A3 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 1, c.V0, src);
                        src = c.V0;
                        src2 = c.A3;
                        c.V1 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 7, c.V1, src, src2);
                        if ((int)c.V1 >= 0)
                        {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        }
                        else
                        {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            src = c.V1;
                            c.V1 = c.V1 + 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 3, c.V1, src);
                        }
                        src = c.V1;
                        c.A3 = (uint)((int)c.V1 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 3, 2, c.A3, src);
                        // Offsets 32 and 36 hold last frame's 3/4-scaled velocity. Averaging with
                        // it, via an arithmetic shift right by 1, smooths the change between
                        // frames. This halving rounds toward minus infinity: (−3 + 0) >> 1 = −2.
                        c.V0 = e.ReadU32(c.S2 + 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 32, c.V0);
                        c.V1 = c.A3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, c.V1);
                        src = c.S1;
                        src2 = c.V0;
                        c.S1 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, src, src2);
                        src = c.S1;
                        c.S1 = (uint)((int)c.S1 >> 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 1, c.S1, src);
                        c.V0 = e.ReadU32(c.S2 + 36);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 36, c.V0);
                        c.S0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
                        src = c.A3;
                        src2 = c.V0;
                        c.A3 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, src, src2);
                        src = c.A3;
                        c.A3 = (uint)((int)c.A3 >> 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 1, c.A3, src);
                        // When this frame's clamp flag at offset 20 is set, the averaged velocity
                        // is divided by 8 using an arithmetic shift, so the record slows sharply.
                        c.V0 = (uint)(short)e.ReadU16(c.S2 + 20);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 20, c.V0);
                        src = c.V0;
                        c.V0 = c.V0 & 32768;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32768, c.V0, src);
                        if (c.V0 == 0)
                        {
                            c.S3 = c.A3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
                        }
                        else
                        {
                            c.S3 = c.A3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
                            src = c.S1;
                            c.S0 = (uint)((int)c.S1 >> 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 17, 3, c.S0, src);
                            src = c.A3;
                            c.S3 = (uint)((int)c.A3 >> 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 7, 3, c.S3, src);
                        }
                        // Offset 12 is written here and again just below with 16384 added. Only
                        // the later value, S3 + 16384, remains.
                        e.WriteU32(c.S2 + 12, c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S2 + 12, c.S3);
                        c.V0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
                        e.WriteU32(c.S2 + 36, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 36, c.V1);
                        c.V1 = (uint)(short)e.ReadU16(c.S2 + 20);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 20, c.V1);
                        src = c.V0;
                        // Every updated record has 16384 raw units, a quarter of 1.0 in 16.16,
                        // added to its y velocity, whether or not it was clamped.
                        c.V0 = c.V0 + 16384;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16384, c.V0, src);
                        e.WriteU32(c.S2 + 8, c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 8, c.S0);
                        // Stores the 3/4-scaled velocities before averaging at offsets 32 and 36.
                        // These are the values the next frame averages with.
                        e.WriteU32(c.S2 + 32, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S2 + 32, c.A0);
                        src = c.V1;
                        c.V1 = c.V1 & 32768;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 32768, c.V1, src);
                        // When the clamp flag is clear, an eighth of the averaged velocity is
                        // added to the previous record's velocity at S4+8 and S4+12. So movement
                        // also carries back along the chain, not only forward.
                        if (c.V1 != 0)
                        {
                            e.WriteU32(c.S2 + 12, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 12, c.V0);
                        }
                        else
                        {
                            e.WriteU32(c.S2 + 12, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 12, c.V0);
                            src = c.S1;
                            c.S1 = (uint)((int)c.S1 >> 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 3, c.S1, src);
                            src = c.A3;
                            c.A3 = (uint)((int)c.A3 >> 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 3, c.A3, src);
                            c.V0 = e.ReadU32(c.S4 + 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 8, c.V0);
                            c.V1 = e.ReadU32(c.S4 + 12);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 12, c.V1);
                            src = c.V0;
                            src2 = c.S1;
                            c.V0 = src + src2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, src, src2);
                            src = c.V1;
                            src2 = c.A3;
                            c.V1 = src + src2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, src, src2);
                            e.WriteU32(c.S4 + 8, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 8, c.V0);
                            e.WriteU32(c.S4 + 12, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S4 + 12, c.V1);
                        }
                        c.V0 = 0x80120000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // The signed halfword 1240 bytes below 0x80120000 is an index. A value of
                        // −1 skips the box output. The comparison with S5 < 2 in both branches
                        // matters only when the index is not −1.
                        c.V1 = (uint)(short)e.ReadU16(c.V0 - 1240);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 1240, c.V1);
                        c.V0 = 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            src = c.S5;
                            c.V0 = (uint)((int)c.S5 < 2 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, 2, c.V0, src);
                        }
                        else
                        {
                            src = c.S5;
                            c.V0 = (uint)((int)c.S5 < 2 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, 2, c.V0, src);
                            // Only records 2 to 9 write a box entry. Records 0 and 1 compute the
                            // shift and leave memory unchanged.
                            if (c.V0 != 0)
                            {
                                src = c.V1;
                                c.V0 = c.V1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src);
                            }
                            else
                            {
                                // Multiplies the index by 180 through 2n + n = 3n, then 3n·16 − 3n
                                // = 45n, then 45n·4 = 180n. For index 2 the entry is 360 bytes
                                // past the list base.
                                src = c.V1;
                                c.V0 = c.V1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src);
                                src = c.V0;
                                src2 = c.V1;
                                c.V0 = src + src2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src, src2);
                                src = c.V0;
                                c.V1 = c.V0 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, src);
                                src = c.V1;
                                src2 = c.V0;
                                c.V1 = src - src2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, src, src2);
                                src = c.V1;
                                c.V1 = c.V1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, src);
                                // A2 is the start of the chosen 180-byte entry. Its words at
                                // offsets 88 and 92 are subtracted from the record's position. T2
                                // is that entry base plus 2, where the 8-byte slots start.
                                c.T2 = 0x80060000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                                src = c.T2;
                                c.T2 = c.T2 - 22456;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, -22456, c.T2, src);
                                src = c.V1;
                                src2 = c.T2;
                                c.A2 = src + src2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 10, c.A2, src, src2);
                                c.T2 = 0x80060000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                                src = c.T2;
                                c.T2 = c.T2 - 22454;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, -22454, c.T2, src);
                                // The position is shifted right by 8 so it is in the same scale as
                                // the entry's word at +88. The difference is then divided by 256
                                // rounding toward zero, giving a whole-unit coordinate.
                                c.V0 = e.ReadU32(c.S2);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                                c.A0 = e.ReadU32(c.A2 + 88);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 88, c.A0);
                                src = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, src);
                                src = c.V0;
                                src2 = c.A0;
                                c.A0 = src - src2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, src, src2);
                                // Each record gets its own 8-byte slot, at entry + 2 + 8·S5.
                                // Records 2 to 9 fill bytes 18 through 81 of the entry.
                                src = c.S5;
                                c.V0 = c.S5 << 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 3, c.V0, src);
                                src = c.V1;
                                src2 = c.V0;
                                c.V1 = src + src2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, src, src2);
                                // Adding 255 to a negative difference before shifting by 8 makes
                                // the division round toward zero. For example, −300 gives −1
                                // rather than −2.
                                if ((int)c.A0 >= 0)
                                {
                                    src = c.V1;
                                    src2 = c.T2;
                                    c.A1 = src + src2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 10, c.A1, src, src2);
                                }
                                else
                                {
                                    src = c.V1;
                                    src2 = c.T2;
                                    c.A1 = src + src2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 10, c.A1, src, src2);
                                    src = c.A0;
                                    c.A0 = c.A0 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, src);
                                }
                                src = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, src);
                                src = c.V0;
                                // Each slot gets four halfwords: x − 5, y − 5, 10 and 10.
                                // Subtracting 5 puts the corner half of 10 away from the record's
                                // point.
                                c.V0 = c.V0 - 5;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -5, c.V0, src);
                                e.WriteU16(c.A1, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1, c.V0);
                                // The y coordinate uses offset 4 and the entry's word at +92, with
                                // the same shift, rounding and −5.
                                c.V0 = e.ReadU32(c.S2 + 4);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4, c.V0);
                                c.V1 = e.ReadU32(c.A2 + 92);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 92, c.V1);
                                src = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, src);
                                src = c.V0;
                                src2 = c.V1;
                                c.V0 = src - src2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, src, src2);
                                if ((int)c.V0 < 0)
                                {
                                    src = c.V0;
                                    c.V0 = c.V0 + 255;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, src);
                                }
                                src = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, src);
                                src = c.V0;
                                c.V0 = c.V0 - 5;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -5, c.V0, src);
                                e.WriteU16(c.A1 + 2, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 2, c.V0);
                                c.V0 = 10;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                e.WriteU16(c.A1 + 4, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 4, c.V0);
                                e.WriteU16(c.A1 + 6, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 6, c.V0);
                            }
                        }
                    }
                    else
                    {
                        // Re-seeds a record whose offset 18 is zero, using the unsigned halfword
                        // 1254 bytes below 0x80120000 as index n. The position offsets come from
                        // the 4-byte entries at S7 + 4n, and a byte comes from a second table at
                        // 0x80110000 + 30036 + n.
                        c.V0 = 0x80120000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A0 = e.ReadU16(c.V0 - 1254);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 - 1254, c.A0);
                        // A nonzero byte at object+6 negates both the x offset and the byte value.
                        // The y offset at S7 + 4n + 2 is used as is in both cases.
                        c.V1 = e.ReadU8(c.FP + 6);
                        // Byte loads are reported to Pgxp as an invalidation of the destination
                        // register, not as a tracked load.
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        src = c.A0;
                        c.V0 = c.A0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, src);
                        src = c.V0;
                        c.V0 = c.V0 | 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2, c.V0, src);
                        src = c.V0;
                        src2 = c.S7;
                        c.V0 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 23, c.V0, src, src2);
                        c.T1 = (uint)(short)e.ReadU16(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.V0, c.T1);
                        if (c.V1 != 0)
                        {
                            src = c.A0;
                            c.V1 = c.A0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, src);
                            src = c.V1;
                            src2 = c.S7;
                            c.V1 = src + src2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 23, c.V1, src, src2);
                            c.V0 = 0x80110000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            src = c.V0;
                            c.V0 = c.V0 + 30036;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 30036, c.V0, src);
                            src = c.A0;
                            src2 = c.V0;
                            c.V0 = src + src2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, src, src2);
                            var address1 = c.V1;
                            c.V1 = (uint)(short)e.ReadU16(address1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address1, c.V1);
                            c.V0 = e.ReadU8(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            src = 0;
                            src2 = c.V1;
                            c.T0 = src - src2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 3, c.T0, src, src2);
                            src = 0;
                            src2 = c.V0;
                            c.S1 = src - src2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 0, 2, c.S1, src, src2);
                        }
                        else
                        {
                            src = c.A0;
                            c.V1 = c.A0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, src);
                            src = c.A0;
                            c.V0 = c.A0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, src);
                            src = c.V0;
                            src2 = c.S7;
                            c.V0 = src + src2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 23, c.V0, src, src2);
                            c.T0 = (uint)(short)e.ReadU16(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.V0, c.T0);
                            c.V0 = 0x80110000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            src = c.V0;
                            c.V0 = c.V0 + 30036;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 30036, c.V0, src);
                            src = c.A0;
                            src2 = c.V0;
                            c.V0 = src + src2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, src, src2);
                            c.S1 = e.ReadU8(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
                        }
                        // The object's x at +88 is divided by 256, rounding toward zero, and added
                        // to the table x offset. The y offset is not shifted by the object, so the
                        // new record sits at the table y.
                        c.V0 = e.ReadU32(c.FP + 88);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 88, c.V0);
                        if ((int)c.V0 < 0)
                        {
                            src = c.V0;
                            c.V0 = c.V0 + 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, src);
                        }
                        src = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, src);
                        src = c.T0;
                        src2 = c.V0;
                        c.T0 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, src, src2);
                        src = c.S1;
                        // The (possibly negated) table byte, masked to 8 bits, is the argument
                        // func_8001468C receives at the call below.
                        c.A0 = c.S1 & 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 17, 255, c.A0, src);
                        src = c.SP;
                        c.A1 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, src);
                        src = c.SP;
                        c.A2 = c.SP + 18;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 18, c.A2, src);
                        // The halfword at offset 2 is read before offsets 0 and 4 are replaced.
                        // The differences computed from it below use the record's state before the
                        // re-seed.
                        c.V1 = (uint)(short)e.ReadU16(c.S2 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 2, c.V1);
                        c.A3 = e.ReadU32(c.S2 + 12);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S2 + 12, c.A3);
                        // The new position is stored as whole units shifted into the high half of
                        // the 16.16 words at offsets 0 and 4.
                        src = c.T0;
                        c.V0 = c.T0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 16, c.V0, src);
                        e.WriteU32(c.S2, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
                        src = c.T1;
                        c.V0 = c.T1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, c.V0, src);
                        e.WriteU32(c.S2 + 4, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 4, c.V0);
                        src = c.T0;
                        src2 = c.V1;
                        c.T0 = src - src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 3, c.T0, src, src2);
                        src = c.T1;
                        src2 = c.V1;
                        c.T1 = src - src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 9, 3, c.T1, src, src2);
                        // The y difference, shifted to 16.16, is added to the y velocity. The
                        // velocity is then reduced to v − (v >> 2), about 3/4. The first store to
                        // offset 12 is replaced by the reduced value at once.
                        src = c.T1;
                        c.V0 = c.T1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, c.V0, src);
                        src = c.A3;
                        src2 = c.V0;
                        c.A3 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, src, src2);
                        src = c.A3;
                        c.T1 = (uint)((int)c.A3 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 7, 2, c.T1, src);
                        src = c.T0;
                        c.V1 = c.T0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 16, c.V1, src);
                        c.V0 = e.ReadU32(c.S2 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 8, c.V0);
                        src = c.A3;
                        src2 = c.T1;
                        c.S3 = src - src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 7, 9, c.S3, src, src2);
                        e.WriteU32(c.S2 + 12, c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S2 + 12, c.A3);
                        e.WriteU32(c.S2 + 12, c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S2 + 12, c.S3);
                        // The x velocity gets the same treatment: the difference in 16.16 is
                        // added, then it is reduced to v − (v >> 2). For example, 0x40000 becomes
                        // 0x30000, and −5 becomes −5 − (−2) = −3.
                        src = c.V0;
                        src2 = c.V1;
                        c.V0 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src, src2);
                        e.WriteU32(c.S2 + 8, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 8, c.V0);
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        src = c.S0;
                        c.T0 = (uint)((int)c.S0 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 16, 2, c.T0, src);
                        src = c.S0;
                        src2 = c.T0;
                        c.S0 = src - src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 8, c.S0, src, src2);
                        e.WriteU32(c.S2 + 8, c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 8, c.S0);
                        // Calls func_8001468C with A0 from the masked byte and the two SP
                        // out-slots. S1 survives the call and gives the value 0–15 stored at
                        // offset 16.
                        c.RA = 0x80106AF8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001468C(c, m);
                        src = c.S1;
                        c.V0 = c.S1 & 127;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 127, c.V0, src);
                        c.A3 = (uint)(short)e.ReadU16(c.SP + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 16, c.A3);
                        c.T0 = (uint)(short)e.ReadU16(c.SP + 18);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 18, c.T0);
                        src = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, src);
                        e.WriteU16(c.S2 + 16, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 16, c.V0);
                        // Offsets 24 and 28 become the new position plus 16 times the two returned
                        // halfwords. The next record in this loop anchors on this point.
                        c.V0 = e.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                        src = c.A3;
                        c.V1 = c.A3 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 7, 4, c.V1, src);
                        src = c.V0;
                        src2 = c.V1;
                        c.V0 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src, src2);
                        e.WriteU32(c.S2 + 24, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 24, c.V0);
                        c.V0 = e.ReadU32(c.S2 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4, c.V0);
                        src = c.T0;
                        c.V1 = c.T0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 4, c.V1, src);
                        src = c.V0;
                        src2 = c.V1;
                        c.V0 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src, src2);
                        e.WriteU32(c.S2 + 28, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 28, c.V0);
                    }
                    // Increments the index and stops after record 9. S2 steps 40 bytes only when
                    // another record follows.
                    src = c.S5;
                    c.S5 = c.S5 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, src);
                    src = c.S5;
                    c.V0 = (uint)((int)c.S5 < 10 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, 10, c.V0, src);
                    if (c.V0 == 0) break;
                    src = c.S2;
                    c.S2 = c.S2 + 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 40, c.S2, src);
                }
                // S2 steps once more as the loop exits. The loops below use A2 and A1 as their own
                // record pointers.
                src = c.S2;
                c.S2 = c.S2 + 40;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 40, c.S2, src);
                // Sets up the next four records, indices 10 to 13, at base+400. T1 is the −1
                // marker value, T0 is 255.0 in 16.16 and A3 is −4.
                c.S5 = 10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                c.T1 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                c.T0 = 0x00FF0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                c.A3 = 0xFFFFFFFC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                c.V0 = c.V0 - 1120;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1120, c.V0, src);
                src = c.V0;
                c.A2 = c.V0 + 400;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 400, c.A2, src);
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // The signed halfword read turns a stored 0xFFFF into 0xFFFFFFFF, so the
                    // comparison matches a −1 marker. Records with any other value are left alone.
                    c.V0 = (uint)(short)e.ReadU16(c.A2 + 18);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 18, c.V0);
                    if (c.V0 == c.T1)
                    {
                        c.V0 = e.ReadU32(c.A2 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4, c.V0);
                        src = c.T0;
                        src2 = c.V0;
                        // A signed compare of 0x00FF0000 < y: once y passes 255.0, for example at
                        // 0x00FF0001, offset 18 gets −4. Because the marker is no longer −1, later
                        // frames skip the record.
                        c.V0 = (uint)((int)src < (int)src2 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 2, c.V0, src, src2);
                        if (c.V0 != 0)
                        {
                            e.WriteU16(c.A2 + 18, (ushort)c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A2 + 18, c.A3);
                        }
                        else
                        {
                            // Adds velocity to position. The y velocity is read before it gains
                            // 16384, so this frame's y step uses the old velocity.
                            c.V0 = e.ReadU32(c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                            c.A0 = e.ReadU32(c.A2 + 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 8, c.A0);
                            c.V1 = e.ReadU32(c.A2 + 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 4, c.V1);
                            c.A1 = e.ReadU32(c.A2 + 12);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 12, c.A1);
                            src = c.V0;
                            src2 = c.A0;
                            c.V0 = src + src2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, src, src2);
                            src = c.V1;
                            src2 = c.A1;
                            c.V1 = src + src2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, src, src2);
                            e.WriteU32(c.A2, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                            c.V0 = c.A1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                            e.WriteU32(c.A2 + 4, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 4, c.V1);
                            // The halfword at offset 16 is read unsigned, incremented and masked
                            // with 15, so it cycles 0 to 15. For example, 15 becomes 0.
                            c.V1 = e.ReadU16(c.A2 + 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 + 16, c.V1);
                            src = c.V0;
                            c.V0 = c.V0 + 16384;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16384, c.V0, src);
                            e.WriteU32(c.A2 + 12, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 12, c.V0);
                            src = c.V1;
                            c.V1 = c.V1 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, src);
                            src = c.V1;
                            c.V1 = c.V1 & 15;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 15, c.V1, src);
                            e.WriteU16(c.A2 + 16, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A2 + 16, c.V1);
                        }
                    }
                    // Stops after index 13. Records 10 to 13 are the only ones this loop visits.
                    src = c.S5;
                    c.S5 = c.S5 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, src);
                    src = c.S5;
                    c.V0 = (uint)((int)c.S5 < 14 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, 14, c.V0, src);
                    if (c.V0 == 0) break;
                    src = c.A2;
                    c.A2 = c.A2 + 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 40, c.A2, src);
                }
                src = c.A2;
                c.A2 = c.A2 + 40;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 40, c.A2, src);
                // Sets up the last loop: two records at 1208 bytes below 0x80120000, 40 bytes
                // apart. The marker is the same −1, the flag value is −4 again and the y limit is
                // 223.0.
                c.S5 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                c.T0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                c.A3 = 0x00DF0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                c.A2 = 0xFFFFFFFC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                c.A1 = c.V0 - 1208;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -1208, c.A1, src);
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)(short)e.ReadU16(c.A1 + 18);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 18, c.V0);
                    // Works like the four-record loop, with a y limit of 0x00DF0000 and no counter
                    // at offset 16.
                    if (c.V0 == c.T0)
                    {
                        c.V0 = e.ReadU32(c.A1 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4, c.V0);
                        src = c.A3;
                        src2 = c.V0;
                        c.V0 = (uint)((int)src < (int)src2 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 2, c.V0, src, src2);
                        if (c.V0 != 0)
                        {
                            e.WriteU16(c.A1 + 18, (ushort)c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A1 + 18, c.A2);
                        }
                        else
                        {
                            c.V0 = e.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            c.V1 = e.ReadU32(c.A1 + 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8, c.V1);
                            c.A0 = e.ReadU32(c.A1 + 12);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 12, c.A0);
                            src = c.V0;
                            src2 = c.V1;
                            c.V0 = src + src2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src, src2);
                            c.V1 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                            e.WriteU32(c.A1, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                            // y is advanced by the velocity read into A0 before offset 12 gained
                            // 16384. The order matches the previous loop.
                            c.V0 = e.ReadU32(c.A1 + 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4, c.V0);
                            src = c.V1;
                            c.V1 = c.V1 + 16384;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16384, c.V1, src);
                            e.WriteU32(c.A1 + 12, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 12, c.V1);
                            src = c.V0;
                            src2 = c.A0;
                            c.V0 = src + src2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, src, src2);
                            e.WriteU32(c.A1 + 4, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4, c.V0);
                        }
                    }
                    src = c.S5;
                    c.S5 = c.S5 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, src);
                    src = c.S5;
                    c.V0 = (uint)((int)c.S5 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, 2, c.V0, src);
                    // Ends after two records, since S5 counts from 0 and the loop stops when it
                    // reaches 2.
                    if (c.V0 == 0) break;
                    src = c.A1;
                    c.A1 = c.A1 + 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 40, c.A1, src);
                }
                src = c.A1;
                c.A1 = c.A1 + 40;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 40, c.A1, src);
            }
            else
            {
                // With bit 0x2000 set, fourteen records from the table base are rebuilt as a
                // chain. S4 walks the records, and S7 stays at the first one.
                c.S5 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                c.T2 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                src = c.T2;
                c.S4 = c.T2 - 1120;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 10, -1120, c.S4, src);
                c.S7 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(23, 20, c.S7);
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // Record 0 is the chain head. It sets S3 and S2, the running 16.16 point, and
                    // S6, an x bias. Every later pass depends on these, so this pass must come
                    // first.
                    if (c.S5 == 0)
                    {
                        // Head x is the object's +88 divided by 256 (rounding toward zero) plus 6,
                        // moved into the high half so it becomes a whole-unit 16.16 value.
                        c.V0 = e.ReadU32(c.FP + 88);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 88, c.V0);
                        if ((int)c.V0 < 0)
                        {
                            src = c.V0;
                            c.V0 = c.V0 + 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, src);
                        }
                        c.V1 = e.ReadU32(c.FP + 92);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 92, c.V1);
                        src = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, src);
                        src = c.V0;
                        c.V0 = c.V0 + 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 6, c.V0, src);
                        if ((int)c.V1 >= 0)
                        {
                            src = c.V0;
                            c.S3 = c.V0 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 2, 16, c.S3, src);
                        }
                        else
                        {
                            src = c.V0;
                            c.S3 = c.V0 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 2, 16, c.S3, src);
                            src = c.V1;
                            c.V1 = c.V1 + 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, src);
                        }
                        src = c.V1;
                        c.V0 = (uint)((int)c.V1 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, src);
                        src = c.V0;
                        // Head y is the object's +92 divided by 256 (rounding toward zero) minus
                        // 146, in the same 16.16 form.
                        c.V0 = c.V0 - 146;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -146, c.V0, src);
                        c.V1 = 0x80120000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        src = c.V0;
                        c.S2 = c.V0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 2, 16, c.S2, src);
                        // The halfword is read unsigned. For a value h, S6 becomes 3 − 2h: h = 0
                        // gives 3, h = 1 gives 1 and h = 2 gives −1.
                        var address2 = c.V1 - 1254;
                        c.V1 = e.ReadU16(address2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address2, c.V1);
                        c.T2 = 0x80120000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                        // T2 − 1120 is the same address as S7, so the head's x lands at offset 0
                        // of record 0. Its y goes to offset 4 and offset 16 is cleared.
                        e.WriteU32(c.T2 - 1120, c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.T2 - 1120, c.S3);
                        e.WriteU32(c.S7 + 4, c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S7 + 4, c.S2);
                        e.WriteU16(c.S7 + 16, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S7 + 16, 0);
                        src = c.V1;
                        c.V1 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, src);
                        src = 0;
                        src2 = c.V1;
                        c.V1 = src - src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, src, src2);
                        src = c.V1;
                        c.S6 = c.V1 + 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 3, 3, c.S6, src);
                    }
                    else
                    {
                        // Each later record aims from the previous chain point toward a target
                        // formed from the object: x/256 + S6 + 6 and −(y/256) − 144. Both
                        // divisions round toward zero.
                        c.V1 = e.ReadU32(c.FP + 88);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 88, c.V1);
                        if ((int)c.V1 < 0)
                        {
                            src = c.V1;
                            c.V1 = c.V1 + 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, src);
                        }
                        c.A1 = e.ReadU32(c.FP + 92);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 92, c.A1);
                        src = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, src);
                        src = c.S6;
                        c.V0 = c.S6 + 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, 6, c.V0, src);
                        if ((int)c.A1 >= 0)
                        {
                            src = c.V1;
                            src2 = c.V0;
                            c.T0 = src + src2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 3, 2, c.T0, src, src2);
                        }
                        else
                        {
                            src = c.V1;
                            src2 = c.V0;
                            c.T0 = src + src2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 3, 2, c.T0, src, src2);
                            src = c.A1;
                            c.A1 = c.A1 + 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 255, c.A1, src);
                        }
                        c.A0 = c.T0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 8, c.A0);
                        src = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, src);
                        src = 0;
                        src2 = c.A1;
                        c.A1 = src - src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, src, src2);
                        src = c.A1;
                        c.A1 = c.A1 - 144;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -144, c.A1, src);
                        // The previous chain point is the integer part of S3 and S2, which carry
                        // over from the prior pass. Together they form A2 and A3 for
                        // func_80012B8C.
                        src = c.S3;
                        c.A2 = (uint)((int)c.S3 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 19, 16, c.A2, src);
                        src = c.S2;
                        c.A3 = (uint)((int)c.S2 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 18, 16, c.A3, src);
                        c.RA = 0x80106990;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The result of func_80012B8C goes to func_8001468C as A0, and its value
                        // masked and shifted into 0–15 is stored at offset 16 of this record.
                        CastlevaniaChronicles_main.func_80012B8C(c, m);
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                        c.S0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        src = c.SP;
                        c.A1 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, src);
                        src = c.SP;
                        c.A2 = c.SP + 18;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 18, c.A2, src);
                        c.RA = 0x801069A8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001468C(c, m);
                        src = c.S0;
                        c.V0 = c.S0 & 127;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 127, c.V0, src);
                        c.S1 = (uint)(short)e.ReadU16(c.SP + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.SP + 16, c.S1);
                        c.A3 = (uint)(short)e.ReadU16(c.SP + 18);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 18, c.A3);
                        src = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, src);
                        e.WriteU16(c.S4 + 16, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S4 + 16, c.V0);
                        // The chain point moves by 32 times each returned halfword, in raw 16.16
                        // units. For example, outputs (3, −2) add 96 to x and −64 to y.
                        src = c.S1;
                        c.V0 = c.S1 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 5, c.V0, src);
                        src = c.S3;
                        src2 = c.V0;
                        c.S3 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, src, src2);
                        src = c.A3;
                        c.V0 = c.A3 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 5, c.V0, src);
                        src = c.S2;
                        src2 = c.V0;
                        c.S2 = src + src2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, src, src2);
                        // The record stores the updated running point. The next pass starts from
                        // this same point in S3 and S2.
                        e.WriteU32(c.S4, c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S4, c.S3);
                        e.WriteU32(c.S4 + 4, c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S4 + 4, c.S2);
                    }
                    src = c.S5;
                    c.S5 = c.S5 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, src);
                    src = c.S5;
                    c.V0 = (uint)((int)c.S5 < 14 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, 14, c.V0, src);
                    // Stops after index 13. S4 advances 40 bytes only when another record follows.
                    if (c.V0 == 0) break;
                    src = c.S4;
                    c.S4 = c.S4 + 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 40, c.S4, src);
                }
                src = c.S4;
                c.S4 = c.S4 + 40;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 40, c.S4, src);
            }
        }
        // Restores RA, FP and S0–S7 from the slots written in the prologue. Every path, including
        // the skip at object+172, reaches this code.
        c.RA = e.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60, c.RA);
        c.FP = e.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 56, c.FP);
        c.S7 = e.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 52, c.S7);
        c.S6 = e.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48, c.S6);
        c.S5 = e.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44, c.S5);
        c.S4 = e.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
        c.S3 = e.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
        c.S2 = e.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = e.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = e.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        // Releases the 64-byte frame, so SP matches its value on entry.
        src = c.SP;
        c.SP = c.SP + 64;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, src);
    }
}
