/*
 * Two routines that work on the registers in the CpuContext and on halfwords in PSMemory near
 * 0x8014B500. func_801057F0 walks twelve 36-byte records starting at 0x8014B5D0. For each record
 * it takes the fields at +18 and +22, moves their distance from two values in a table row toward
 * zero by one of two step sizes, and writes the results back. The table row is picked from the
 * high byte of the halfword at 0x8014B548, and the step sizes lose 0x10 after each record.
 * func_80105920 copies one 16-byte entry, chosen by A0, from a table at 0x801408F4 into eight
 * halfword slots between 0x8014B522 and 0x8014B532. Each operation is also passed to the PGXP CPU
 * tracker while CpuTracking is set, using MIPS register numbers (2 for V0, 4 for A0, 6 for A2 and
 * so on), so those numbers must keep matching the CpuContext fields they shadow.
 */
namespace Recompiled;

#pragma warning disable CS0164, CS0219, CS1718
public static partial class CastlevaniaChronicles_stage4 {

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801057F0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // The cast throws InvalidCastException unless m is a PSMemory, and every read and write
        // below goes through e.
        RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
		// A2 becomes the cursor 0x8014B5D0 into the record array, and T2 keeps that start so the
		// loop bound can be worked out from it.
		c.V0 = 0x80150000;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
		uint __pv___tmp = c.V0;
		uint __pv___tmp2;
		c.A2 = c.V0 - 0x4a30;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 2, -0x4a30, c.A2, __pv___tmp); }
		c.T2 = c.A2;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(10, 6, c.T2); }
		c.V0 = 0x80150000;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
		// A3 is the step for the +18 fields and A1 (loaded below) is the step for the +22 fields.
		// Both stay in registers for the whole loop and are never written back to memory.
		c.A3 = e.ReadU16((uint)(c.V0 - 19252));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, c.V0 - 19252, c.A3); }
		c.V0 = 0x80150000;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
		c.A0 = 0x80150000;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
		// V1 selects the table row. Only its high byte is used, so 0x0305 and 0x03FF pick the same
		// row.
		c.V1 = e.ReadU16((uint)(c.V0 - 19128));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V0 - 19128, c.V1); }
		c.V0 = 0x80150000;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
		__pv___tmp = c.V0;
		c.V0 = c.V0 - 0x4e78;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -0x4e78, c.V0, __pv___tmp); }
		c.A1 = e.ReadU16((uint)(c.A0 - 19250));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.A0 - 19250, c.A1); }
		__pv___tmp = c.V1;
		// Shifting right by 8 and then left by 2 turns the high byte into a 4-byte offset. For
		// example, 0x0300 gives 3 * 4 = 12, so T1 = 0x8014B188 + 12. The offset is at most 255 *
		// 4, because ReadU16 returns no more than 0xFFFF.
		c.V1 = c.V1 >> 8;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 3, 8, c.V1, __pv___tmp); }
		__pv___tmp = c.V1;
		c.V1 = c.V1 << 2;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, __pv___tmp); }
		__pv___tmp = c.V1;
		__pv___tmp2 = c.V0;
		c.T1 = c.V1 + c.V0;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(9, 3, 2, c.T1, __pv___tmp, __pv___tmp2); }
        // The loop runs once per record. A2 moves 0x24 bytes and T1 moves 0x40 bytes on each pass,
        // so a record and its table entry advance together.
        while (true) {
            // Called once per record, before any loads for that record.
            RecompOne.Runtime.Interrupts.Poll(c, m);
			c.T0 = e.ReadU16((uint)(c.T1));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(8, c.T1, c.T0); }
			c.A0 = e.ReadU16((uint)(c.A2 + 18));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.A2 + 18, c.A0); }
			__pv___tmp = c.A0;
			__pv___tmp2 = c.T0;
			// d = field18 - T0. Only the low 16 bits of d are tested, through the shift into bit
			// 31, so field values that wrap past 0xFFFF are compared as signed 16-bit numbers.
			c.V1 = c.A0 - c.T0;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 4, 8, c.V1, __pv___tmp, __pv___tmp2); }
			__pv___tmp = c.V1;
			c.V0 = c.V1 << 16;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 16, c.V0, __pv___tmp); }
            bool clampA3;
			// A negative d gets the step added and a non-negative d gets the step subtracted, so d
			// moves toward zero. If the result reaches or crosses zero, clampA3 is set. For
			// example, d = 0x30 and A3 = 0x20 give A0 = 0x10 with no clamp, while d = 0x08 and A3
			// = 0x20 give -0x18, which is clamped.
			if ((int)c.V0 < 0) {
                __pv___tmp = c.V1;
                __pv___tmp2 = c.A3;
                c.V0 = c.V1 - c.A3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 7, c.V0, __pv___tmp, __pv___tmp2); }
                __pv___tmp = c.V1;
                __pv___tmp2 = c.A3;
                c.V0 = c.V1 + c.A3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 7, c.V0, __pv___tmp, __pv___tmp2); }
                c.A0 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0); }
                __pv___tmp = c.V0;
                c.V0 = c.V0 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, __pv___tmp); }
                clampA3 = (int)c.V0 >= 0;
            }
            else {
                __pv___tmp = c.V1;
                __pv___tmp2 = c.A3;
                c.V0 = c.V1 - c.A3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 7, c.V0, __pv___tmp, __pv___tmp2); }
                c.A0 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0); }
                __pv___tmp = c.V0;
                c.V0 = c.V0 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, __pv___tmp); }
                // When d is 0 and A3 is nonzero, the result is -A3, which is negative, so a
                // difference that is already zero is always clamped.
                clampA3 = (int)c.V0 < 0;
            }
			__pv___tmp = c.A0;
			__pv___tmp2 = c.T0;
			c.V0 = c.A0 + c.T0;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 8, c.V0, __pv___tmp, __pv___tmp2); }
            // On a clamp, the shrunken difference becomes 0 and A3 gains 0x10. The decrement near
            // the end of the pass takes that 0x10 away again, so A3 ends the pass unchanged and
            // keeps its full step for the next record.
            if (clampA3) {
                c.A0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0); }
                __pv___tmp = c.A3;
                c.A3 = c.A3 + 0x10;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, 0x10, c.A3, __pv___tmp); }
                __pv___tmp = c.A0;
                __pv___tmp2 = c.T0;
                c.V0 = c.A0 + c.T0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 8, c.V0, __pv___tmp, __pv___tmp2); }
            }
			// Field +22 is read here, before field +18 is stored, because the second half of the
			// pass needs that value in A0.
			c.V1 = e.ReadU16((uint)(c.A2 + 16));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A2 + 16, c.V1); }
			c.A0 = e.ReadU16((uint)(c.A2 + 22));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.A2 + 22, c.A0); }
			__pv___tmp = c.V1;
			__pv___tmp2 = c.V0;
			c.V1 = c.V1 + c.V0;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, __pv___tmp, __pv___tmp2); }
			// The new field +18 is field16 + T0 + the shrunken difference, cut to 16 bits.
			e.WriteU16((uint)(c.A2 + 18), (System.UInt16)(c.V1));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.A2 + 18, c.V1); }
			// The second halfword of the table entry is the reference for field +22. The same
			// shrink-toward-zero logic follows, using step A1 and setting clampA1.
			c.T0 = e.ReadU16((uint)(c.T1 + 2));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(8, c.T1 + 2, c.T0); }
			__pv___tmp = c.A0;
			__pv___tmp2 = c.T0;
			c.V1 = c.A0 - c.T0;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 4, 8, c.V1, __pv___tmp, __pv___tmp2); }
			__pv___tmp = c.V1;
			c.V0 = c.V1 << 16;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 16, c.V0, __pv___tmp); }
            bool clampA1;
			if ((int)c.V0 < 0) {
                __pv___tmp = c.V1;
                __pv___tmp2 = c.A1;
                c.V0 = c.V1 - c.A1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 5, c.V0, __pv___tmp, __pv___tmp2); }
                __pv___tmp = c.V1;
                __pv___tmp2 = c.A1;
                c.V0 = c.V1 + c.A1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 5, c.V0, __pv___tmp, __pv___tmp2); }
                c.A0 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0); }
                __pv___tmp = c.V0;
                c.V0 = c.V0 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, __pv___tmp); }
                clampA1 = (int)c.V0 >= 0;
            }
            else {
                __pv___tmp = c.V1;
                __pv___tmp2 = c.A1;
                c.V0 = c.V1 - c.A1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 5, c.V0, __pv___tmp, __pv___tmp2); }
                c.A0 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0); }
                __pv___tmp = c.V0;
                c.V0 = c.V0 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, __pv___tmp); }
                clampA1 = (int)c.V0 < 0;
            }
            // The clamp adds 0x10 to A1 in the same way as for A3, so a clamped step is left
            // unchanged by the end-of-pass decrement.
            if (clampA1) {
                c.A0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0); }
                __pv___tmp = c.A1;
                c.A1 = c.A1 + 0x10;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 0x10, c.A1, __pv___tmp); }
            }
			// The new field +22 is field20 + T0 + the shrunken difference, cut to 16 bits, which
			// mirrors the update of field +18.
			c.V0 = e.ReadU16((uint)(c.A2 + 20));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A2 + 20, c.V0); }
			__pv___tmp = c.A0;
			__pv___tmp2 = c.T0;
			c.V1 = c.A0 + c.T0;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 4, 8, c.V1, __pv___tmp, __pv___tmp2); }
			__pv___tmp = c.V0;
			__pv___tmp2 = c.V1;
			c.V0 = c.V0 + c.V1;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, __pv___tmp, __pv___tmp2); }
			e.WriteU16((uint)(c.A2 + 22), (System.UInt16)(c.V0));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A2 + 22, c.V0); }
			// Each step loses 0x10 only if its low 16 bits are nonzero. For example, A3 = 0x20 is
			// used as 0x20 on this record, 0x10 on the next, and then 0, after which no more
			// decrements happen. When a step is 0 and d is not 0, no clamp occurs, so the
			// difference is stored as it was read.
			__pv___tmp = c.A1;
			c.V0 = c.A1 << 16;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 16, c.V0, __pv___tmp); }
			if (c.V0 == 0) {
                __pv___tmp = c.A3;
                c.V0 = c.A3 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 7, 16, c.V0, __pv___tmp); }
            }
            else {
                __pv___tmp = c.A3;
                c.V0 = c.A3 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 7, 16, c.V0, __pv___tmp); }
                __pv___tmp = c.A1;
                c.A1 = c.A1 - 0x10;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, -0x10, c.A1, __pv___tmp); }
            }
			if (c.V0 != 0) {
                __pv___tmp = c.A3;
                c.A3 = c.A3 - 0x10;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, -0x10, c.A3, __pv___tmp); }
            }
			// The bound T2 + 0x1B0 is 12 records of 0x24 bytes. After k passes A2 = T2 + 36k, so
			// the loop stops once 36k reaches 432, that is at k = 12. The signed compare works
			// because the start and the bound are both in the same 0x8014xxxx range.
			__pv___tmp = c.A2;
			c.A2 = c.A2 + 0x24;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 0x24, c.A2, __pv___tmp); }
			__pv___tmp = c.T2;
			c.V0 = c.T2 + 0x1b0;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 10, 0x1b0, c.V0, __pv___tmp); }
			__pv___tmp = c.A2;
			__pv___tmp2 = c.V0;
			c.V0 = ((int)c.A2 < (int)c.V0) ? 1u : 0u;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 6, 2, c.V0, __pv___tmp, __pv___tmp2); }
			if (c.V0 == 0) {
                break;
            }
            // T1 moves only when another pass will run. The increment after the loop makes up the
            // twelfth one.
            __pv___tmp = c.T1;
            c.T1 = c.T1 + 0x40;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(9, 9, 0x40, c.T1, __pv___tmp); }
        }
		// After this, T1 sits 12 * 0x40 bytes past its starting row. That value, together with A1,
		// A2 and A3, stays in the CpuContext when the method returns.
		__pv___tmp = c.T1;
		c.T1 = c.T1 + 0x40;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(9, 9, 0x40, c.T1, __pv___tmp); }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80105920(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
		// The source table is at 0x80140000 + 0x8F4 = 0x801408F4.
		c.V0 = 0x80140000;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
		uint __pv___tmp = c.V0;
		c.V0 = c.V0 + 0x8f4;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 0x8f4, c.V0, __pv___tmp); }
		uint __pv_a0 = c.A0;
		// A0 is multiplied by 16 to index 16-byte entries. For example, A0 = 3 gives 0x801408F4 +
		// 48 = 0x80140924. A0 keeps this entry address on return, and V0 and V1 are overwritten.
		c.A0 = c.A0 << 4;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 4, c.A0, __pv_a0); }
		__pv_a0 = c.A0;
		__pv___tmp = c.V0;
		c.A0 = c.A0 + c.V0;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, __pv_a0, __pv___tmp); }
		// The eight halfwords at entry offsets 0 to 14 are copied in order, each read followed by
		// a 16-bit store.
		c.V1 = e.ReadU16((uint)(c.A0));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0, c.V1); }
		c.V0 = 0x80150000;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
		// The first four go to 0x8014B522, 0x8014B524, 0x8014B526 and 0x8014B528 (0x80150000 minus
		// 19166, 19164, 19162 and 19160).
		e.WriteU16((uint)(c.V0 - 19166), (System.UInt16)(c.V1));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.V0 - 19166, c.V1); }
		c.V1 = e.ReadU16((uint)(c.A0 + 2));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0 + 2, c.V1); }
		c.V0 = 0x80150000;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
		e.WriteU16((uint)(c.V0 - 19164), (System.UInt16)(c.V1));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.V0 - 19164, c.V1); }
		c.V1 = e.ReadU16((uint)(c.A0 + 4));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0 + 4, c.V1); }
		c.V0 = 0x80150000;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
		e.WriteU16((uint)(c.V0 - 19162), (System.UInt16)(c.V1));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.V0 - 19162, c.V1); }
		c.V1 = e.ReadU16((uint)(c.A0 + 6));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0 + 6, c.V1); }
		c.V0 = 0x80150000;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
		e.WriteU16((uint)(c.V0 - 19160), (System.UInt16)(c.V1));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.V0 - 19160, c.V1); }
		c.V1 = e.ReadU16((uint)(c.A0 + 8));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0 + 8, c.V1); }
		c.V0 = 0x80150000;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
		// The second four go to 0x8014B52C through 0x8014B532, so the halfword at 0x8014B52A
		// between the two groups is not written.
		e.WriteU16((uint)(c.V0 - 19156), (System.UInt16)(c.V1));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.V0 - 19156, c.V1); }
		c.V1 = e.ReadU16((uint)(c.A0 + 10));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0 + 10, c.V1); }
		c.V0 = 0x80150000;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
		e.WriteU16((uint)(c.V0 - 19154), (System.UInt16)(c.V1));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.V0 - 19154, c.V1); }
		c.V1 = e.ReadU16((uint)(c.A0 + 12));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0 + 12, c.V1); }
		c.V0 = 0x80150000;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
		e.WriteU16((uint)(c.V0 - 19152), (System.UInt16)(c.V1));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.V0 - 19152, c.V1); }
		c.V1 = e.ReadU16((uint)(c.A0 + 14));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0 + 14, c.V1); }
		c.V0 = 0x80150000;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
		e.WriteU16((uint)(c.V0 - 19150), (System.UInt16)(c.V1));
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.V0 - 19150, c.V1); }
        return;
    }

}
