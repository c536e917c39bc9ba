namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
public static partial class CastlevaniaChronicles_stage4 {
	/// <summary>
	/// Builds 13 running totals from a signed halfword table, sorts them in descending order along
	/// with their indices, and, unless the slot word at 0x80120000-19000 is -1, fills six 8-byte
	/// entries for that slot and sets its flag byte. It expects A0 to point at a record whose byte
	/// +141 picks the starting table entry.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108468(CpuContext c, IMemory m) {
        var mem = (PSMemory) m;
		// pre_SP, pre_ra and pre_fp are scratch for the old operand values the tracker needs. Most
		// of the time they do not hold SP, RA or FP.
		uint pre_SP = c.SP;
		uint pre_ra, pre_fp;
		// addiu $sp, $sp, -0x38
		c.SP -= 56;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, pre_SP);
		// or $a3, $zero, $zero
		c.A3 = 0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
		// lui $v0, 0x8005
		c.V0 = 0x8005_0000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		// addiu $v0, $v0, -0x10d0
		pre_SP = c.V0;
		c.V0 -= 4304;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4304, c.V0, pre_SP);
		// or $a1, $v0, $zero
		c.A1 = c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
		// lui $v1, 0x8012
		c.V1 = 0x8012_0000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		// addiu $t0, $v1, -0x4a30
		pre_SP = c.V1;
		c.T0 = c.V1 - 18992;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 3, -18992, c.T0, pre_SP);
		// lbu $v0, 0x8d($a0)
		c.V0 = mem.ReadU8(c.A0 + 141);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		// lui $v1, 0x8012
		c.V1 = 0x8012_0000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		// sll $v0, $v0, 1
		pre_SP = c.V0;
		c.V0 <<= 1;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, pre_SP);
		// addu $v0, $v0, $a1
		pre_ra = c.V0;
		pre_fp = c.A1;
		c.V0 += c.A1;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, pre_ra, pre_fp);
		// lh $v0, 0x0($v0)
		uint address1 = c.V0;
		c.V0 = (uint)(short)mem.ReadU16(address1);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
		// addiu $a2, $v1, -0x4aa8
		pre_SP = c.V1;
		c.A2 = c.V1 - 19112;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 3, -19112, c.A2, pre_SP);
		// sh $zero, -0x4aa8($v1)
		mem.WriteU16(c.V1 - 19112, 0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 - 19112, 0);
		// or $a0, $v0, $zero
		c.A0 = c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
		// sw $a0, 0x0($sp)
		mem.WriteU32(c.SP, c.A0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP, c.A0);
		// sll $v0, $a3, 3
		pre_SP = c.A3;
		// V0 must enter the loop already holding A3*8. The loop adds A3 and shifts by 2, giving
		// the 36-byte record stride. For example, A3=2 gives 72.
		c.V0 = c.A3 << 3;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 3, c.V0, pre_SP);
		while (true) {
			// Gives pending interrupts a chance to run on every pass of this loop.
			Interrupts.Poll(c, m);
			// addu $v0, $v0, $a3
			pre_SP = c.V0;
			pre_ra = c.A3;
			c.V0 += c.A3;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, pre_SP, pre_ra);
			// sll $v0, $v0, 2
			pre_SP = c.V0;
			c.V0 <<= 2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, pre_SP);
			// addu $v0, $v0, $t0
			pre_ra = c.V0;
			pre_fp = c.T0;
			c.V0 += c.T0;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, pre_ra, pre_fp);
			// lhu $v0, 0x16($v0)
			uint address2 = c.V0 + 22;
			c.V0 = mem.ReadU16(address2);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
			// addiu $v1, $a3, 0x1
			pre_SP = c.A3;
			c.V1 = c.A3 + 1;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 7, 1, c.V1, pre_SP);
			// srl $v0, $v0, 8
			pre_SP = c.V0;
			c.V0 >>= 8;
			if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, pre_SP);
			// sll $v0, $v0, 1
			pre_SP = c.V0;
			c.V0 <<= 1;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, pre_SP);
			// addu $v0, $v0, $a1
			pre_ra = c.V0;
			pre_fp = c.A1;
			c.V0 += c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, pre_ra, pre_fp);
			// lh $v0, 0x0($v0)
			uint address3 = c.V0;
			c.V0 = (uint)(short)mem.ReadU16(address3);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address3, c.V0);
			// or $a3, $v1, $zero
			c.A3 = c.V1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
			// addu $a0, $a0, $v0
			pre_ra = c.A0;
			pre_fp = c.V0;
			c.A0 += c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, pre_ra, pre_fp);
			// sll $v0, $a3, 2
			pre_SP = c.A3;
			c.V0 = c.A3 << 2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 2, c.V0, pre_SP);
			// addu $v0, $sp, $v0
			pre_ra = c.SP;
			pre_fp = c.V0;
			c.V0 += c.SP;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, pre_ra, pre_fp);
			// sw $a0, 0x0($v0)
			mem.WriteU32(c.V0, c.A0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
			// sll $v0, $a3, 1
			pre_SP = c.A3;
			c.V0 = c.A3 << 1;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 1, c.V0, pre_SP);
			// addu $v0, $v0, $a2
			pre_ra = c.V0;
			pre_fp = c.A2;
			c.V0 += c.A2;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, pre_ra, pre_fp);
			// sh $a3, 0x0($v0)
			mem.WriteU16(c.V0, (ushort)c.A3);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.V0, c.A3);
			// slti $v0, $a3, 0xd
			pre_SP = c.A3;
			// The loop stops when A3 reaches 13. By then records 0 to 11 have been read, and
			// total[0..12] and index[0..12] are set.
			c.V0 = ((int)c.A3 < 13) ? 1u : 0;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 13, c.V0, pre_SP);
			// bnez $v0
			if (c.V0 == 0) break;
			// sll $v0, $a3, 3
			pre_SP = c.A3;
			c.V0 = c.A3 << 3;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 3, c.V0, pre_SP);
		}
		// sll $v0, $a3, 3
		pre_SP = c.A3;
		c.V0 = c.A3 << 3;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 3, c.V0, pre_SP);
		// or $a3, $zero, $zero
		c.A3 = 0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
		// lui $v0, 0x8012
		c.V0 = 0x8012_0000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		// addiu $t5, $v0, -0x4aa8
		pre_SP = c.V0;
		c.T5 = c.V0 - 19112;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, -19112, c.T5, pre_SP);
		// or $t4, $t5, $zero
		c.T4 = c.T5;
		if (Pgxp.CpuTracking) PgxpCpu.Move(12, 13, c.T4);
		// or $t3, $sp, $zero
		c.T3 = c.SP;
		if (Pgxp.CpuTracking) PgxpCpu.Move(11, 29, c.T3);
		// slti $v0, $a3, 0xd
		pre_SP = c.A3;
		c.V0 = ((int)c.A3 < 13) ? 1u : 0;
		if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 13, c.V0, pre_SP);
		while (true) {
			Interrupts.Poll(c, m);
			// beqz $v0
			if (c.V0 == 0) {
				// or $t0, $a3, $zero
				c.T0 = c.A3;
				if (Pgxp.CpuTracking) PgxpCpu.Move(8, 7, c.T0);
			} else {
				// or $t0, $a3, $zero
				c.T0 = c.A3;
				if (Pgxp.CpuTracking) PgxpCpu.Move(8, 7, c.T0);
				// or $t2, $t3, $zero
				c.T2 = c.T3;
				if (Pgxp.CpuTracking) PgxpCpu.Move(10, 11, c.T2);
				// or $t1, $t4, $zero
				c.T1 = c.T4;
				if (Pgxp.CpuTracking) PgxpCpu.Move(9, 12, c.T1);
				// sll $v0, $a3, 1
				pre_SP = c.A3;
				c.V0 = c.A3 << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 1, c.V0, pre_SP);
				// addu $a2, $v0, $t5
				pre_ra = c.V0;
				pre_fp = c.T5;
				c.A2 = c.V0 + c.T5;
				if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 13, c.A2, pre_ra, pre_fp);
				// sll $v0, $a3, 2
				pre_SP = c.A3;
				c.V0 = c.A3 << 2;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 2, c.V0, pre_SP);
				// addu $a1, $v0, $sp
				pre_ra = c.V0;
				pre_fp = c.SP;
				c.A1 = c.V0 + c.SP;
				if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 29, c.A1, pre_ra, pre_fp);
				// Compares total[a3] with every total[t0] for t0 = a3..12. The first comparison is
				// against itself and never swaps.
				while (true) {
					Interrupts.Poll(c, m);
					// lw $a0, 0x0($t2)
					c.A0 = mem.ReadU32(c.T2);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2, c.A0);
					// lw $v1, 0x0($a1)
					c.V1 = mem.ReadU32(c.A1);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
					// slt $v0, $a0, $v1
					pre_ra = c.A0;
					pre_fp = c.V1;
					// This is a signed comparison, so negative totals sort last. A swap happens
					// only when the later total is strictly larger, so equal totals stay where
					// they are.
					c.V0 = ((int)pre_ra < (int)pre_fp) ? 1u : 0;
					if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, pre_ra, pre_fp);
					// beqz $v0
					if (c.V0 != 0) {
						// sw $v1, 0x0($t2)
						mem.WriteU32(c.T2, c.V1);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2, c.V1);
						// sw $a0, 0x0($a1)
						mem.WriteU32(c.A1, c.A0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1, c.A0);
						// lhu $v0, 0x0($a2)
						c.V0 = mem.ReadU16(c.A2);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
						// lh $a0, 0x0($t1)
						c.A0 = (uint)(short)mem.ReadU16(c.T1);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T1, c.A0);
						// sh $v0, 0x0($t1)
						mem.WriteU16(c.T1, (ushort)c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T1, c.V0);
						// sh $a0, 0x0($a2)
						mem.WriteU16(c.A2, (ushort)c.A0);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A2, c.A0);
					}
					// addiu $a2, $a2, 0x2
					pre_SP = c.A2;
					c.A2 += 2;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 2, c.A2, pre_SP);
					// addiu $t0, $t0, 0x1
					pre_SP = c.T0;
					c.T0 += 1;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, pre_SP);
					// slti $v0, $t0, 0xd
					pre_SP = c.T0;
					c.V0 = ((int)c.T0 < 13) ? 1u : 0;
					if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, 13, c.V0, pre_SP);
					// bnez $v0
					if (c.V0 == 0) break;
					// addiu $a1, $a1, 0x4
					pre_SP = c.A1;
					c.A1 += 4;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, pre_SP);
				}
				// addiu $a1, $a1, 0x4
				pre_SP = c.A1;
				c.A1 += 4;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, pre_SP);
			}
			// addiu $t4, $t4, 0x2
			pre_SP = c.T4;
			c.T4 += 2;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, 2, c.T4, pre_SP);
			// addiu $a3, $a3, 0x1
			pre_SP = c.A3;
			c.A3 += 1;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, pre_SP);
			// slti $v0, $a3, 0xd
			pre_SP = c.A3;
			c.V0 = ((int)c.A3 < 13) ? 1u : 0;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 13, c.V0, pre_SP);
			// bnez $v0
			if (c.V0 == 0) break;
			// addiu $t3, $t3, 0x4
			pre_SP = c.T3;
			c.T3 += 4;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 4, c.T3, pre_SP);
		}
		// addiu $t3, $t3, 0x4
		pre_SP = c.T3;
		c.T3 += 4;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 4, c.T3, pre_SP);
		// lui $v0, 0x8012
		c.V0 = 0x8012_0000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		// lw $a0, -0x4a38($v0)
		c.A0 = mem.ReadU32(c.V0 - 19000);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 19000, c.A0);
		// addiu $v0, $zero, -0x1
		c.V0 = uint.MaxValue;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		// beq $a0, $v0
		if (c.A0 == c.V0) {
			// lui $v0, 0x8006
			c.V0 = 0x8006_0000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		} else {
			// lui $v0, 0x8006
			c.V0 = 0x8006_0000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// or $a3, $zero, $zero
			c.A3 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
			// ori $t5, $zero, 0xb
			c.T5 = 11;
			if (Pgxp.CpuTracking) PgxpCpu.Const(13, c.T5);
			// addiu $t4, $v0, -0x57a6
			pre_SP = c.V0;
			c.T4 = c.V0 - 22438;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, -22438, c.T4, pre_SP);
			// sll $v1, $a0, 0x1
			pre_SP = c.A0;
			// The slot byte offset is slot*3*15*4 = slot*180. For example, slot 2 gives 360.
			c.V1 = c.A0 << 1;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, pre_SP);
			// addu $v1, $v1, $a0
			pre_ra = c.V1;
			pre_fp = c.A0;
			c.V1 += c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, pre_ra, pre_fp);
			// sll $v0, $v1, 0x4
			pre_SP = c.V1;
			c.V0 = c.V1 << 4;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, pre_SP);
			// subu $v0, $v0, $v1
			pre_ra = c.V0;
			pre_fp = c.V1;
			c.V0 -= c.V1;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, pre_ra, pre_fp);
			// sll $t2, $v0, 0x2
			pre_SP = c.V0;
			c.T2 = c.V0 << 2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 2, 2, c.T2, pre_SP);
			// lui $t1, 0x8012
			c.T1 = 0x8012_0000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
			// addiu $t3, $t1, -0x4880
			pre_SP = c.T1;
			c.T3 = c.T1 - 18560;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 9, -18560, c.T3, pre_SP);
			// lui $v0, 0x8012
			c.V0 = 0x8012_0000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// addiu $t0, $v0, -0x4a30
			pre_SP = c.V0;
			c.T0 = c.V0 - 18992;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -18992, c.T0, pre_SP);
			while (true) {
				Interrupts.Poll(c, m);
				// andi $v0, $a3, 0x1
				pre_SP = c.A3;
				c.V0 = c.A3 & 1;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 1, c.V0, pre_SP);
				// Only odd a3 (1, 3, ..., 11) writes an entry, because the even branch compares
				// against 11 and no even value can match.
				bool store = true;
				if (c.V0 != 0) {
					// srl $v1, $a3, 31
					pre_SP = c.A3;
					c.V1 = c.A3 >> 31;
					if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 7, 31, c.V1, pre_SP);
				} else {
					// srl $v1, $a3, 31
					pre_SP = c.A3;
					c.V1 = c.A3 >> 31;
					if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 7, 31, c.V1, pre_SP);
					// bne $a3, $t5
					store = c.A3 == c.T5;
				}
				if (store) {
					// addu $v1, $a3, $v1
					pre_ra = c.A3;
					pre_fp = c.V1;
					c.V1 = pre_ra + pre_fp;
					if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 3, c.V1, pre_ra, pre_fp);
					// sra $v1, $v1, 0x1
					pre_SP = c.V1;
					// Adding the sign bit before the arithmetic shift rounds toward zero. For
					// non-negative a3 this is a3/2, so a3 = 1..11 maps to entries 0..5 at T4 +
					// slot*180 + 8*(a3/2).
					c.V1 = (uint)((int)c.V1 >> 1);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, pre_SP);
					// sll $v1, $v1, 0x3
					pre_SP = c.V1;
					c.V1 <<= 3;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, pre_SP);
					// addu $v1, $v1, $t2
					pre_ra = c.V1;
					pre_fp = c.T2;
					c.V1 += c.T2;
					if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 10, c.V1, pre_ra, pre_fp);
					// lw $v0, -0x4880($t1)
					c.V0 = mem.ReadU32(c.T1 - 18560);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 - 18560, c.V0);
					// lw $a0, 0x0($t0)
					c.A0 = mem.ReadU32(c.T0);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0, c.A0);
					// addu $v1, $v1, $t4
					pre_ra = c.V1;
					pre_fp = c.T4;
					c.V1 += c.T4;
					if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 12, c.V1, pre_ra, pre_fp);
					// subu $v0, $v0, $a0
					pre_ra = c.V0;
					pre_fp = c.A0;
					c.V0 -= c.A0;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, pre_ra, pre_fp);
					// sra $v0, $v0, 0x10
					pre_SP = c.V0;
					// The arithmetic shift keeps the signed upper 16 bits. For example, a
					// difference of 0x00030000 gives 3, and 0xFFFE8000 gives -2, which is then
					// negated to 2.
					c.V0 = (uint)((int)c.V0 >> 16);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, pre_SP);
					// subu $v0, $zero, $v0
					pre_ra = 0;
					pre_fp = c.V0;
					c.V0 = 0 - pre_fp;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, pre_ra, pre_fp);
					// ori $a0, $zero, 0xd
					c.A0 = 13;
					if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
					// subu $a0, $a0, $a3
					pre_ra = c.A0;
					pre_fp = c.A3;
					c.A0 -= c.A3;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 7, c.A0, pre_ra, pre_fp);
					// srl $a1, $a0, 31
					pre_SP = c.A0;
					c.A1 = c.A0 >> 31;
					if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 4, 31, c.A1, pre_SP);
					// addu $a1, $a0, $a1
					pre_ra = c.A0;
					pre_fp = c.A1;
					c.A1 = pre_ra + pre_fp;
					if (Pgxp.CpuTracking) PgxpCpu.Add(5, 4, 5, c.A1, pre_ra, pre_fp);
					// sra $a1, $a1, 0x1
					pre_SP = c.A1;
					c.A1 = (uint)((int)c.A1 >> 1);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 1, c.A1, pre_SP);
					// subu $v0, $v0, $a1
					pre_ra = c.V0;
					pre_fp = c.A1;
					c.V0 -= c.A1;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, pre_ra, pre_fp);
					// sh $v0, 0x0($v1)
					mem.WriteU16(c.V1, (ushort)c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
					// lw $v0, 0x4($t3)
					c.V0 = mem.ReadU32(c.T3 + 4);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T3 + 4, c.V0);
					// lw $a2, 0x4($t0)
					c.A2 = mem.ReadU32(c.T0 + 4);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T0 + 4, c.A2);
					// sh $a0, 0x4($v1)
					mem.WriteU16(c.V1 + 4, (ushort)c.A0);
					if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 + 4, c.A0);
					// sh $a0, 0x6($v1)
					mem.WriteU16(c.V1 + 6, (ushort)c.A0);
					if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 + 6, c.A0);
					// subu $v0, $v0, $a2
					pre_ra = c.V0;
					pre_fp = c.A2;
					c.V0 -= c.A2;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, pre_ra, pre_fp);
					// sra $v0, $v0, 0x10
					pre_SP = c.V0;
					c.V0 = (uint)((int)c.V0 >> 16);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, pre_SP);
					// subu $v0, $zero, $v0
					pre_ra = 0;
					pre_fp = c.V0;
					c.V0 = 0 - pre_fp;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, pre_ra, pre_fp);
					// subu $v0, $v0, $a1
					pre_ra = c.V0;
					pre_fp = c.A1;
					c.V0 -= c.A1;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, pre_ra, pre_fp);
					// sh $v0, 0x2($v1)
					mem.WriteU16(c.V1 + 2, (ushort)c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 2, c.V0);
				}
				// addiu $a3, $a3, 0x1
				pre_SP = c.A3;
				c.A3 += 1;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, pre_SP);
				// slti $v0, $a3, 0xc
				pre_SP = c.A3;
				// This bound is 12, not 13, so only records 0 to 11 are visited.
				c.V0 = ((int)c.A3 < 12) ? 1u : 0;
				if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 12, c.V0, pre_SP);
				if (c.V0 == 0) break;
				// addiu $t0, $t0, 0x24
				pre_SP = c.T0;
				c.T0 += 36;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 36, c.T0, pre_SP);
			}
			// addiu $t0, $t0, 0x24
			pre_SP = c.T0;
			c.T0 += 36;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 36, c.T0, pre_SP);
			// lui $a0, 0x8006
			c.A0 = 0x8006_0000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			// lui $v0, 0x8012
			c.V0 = 0x8012_0000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// lw $v0, -0x4a38($v0)
			uint address4 = c.V0 - 19000;
			c.V0 = mem.ReadU32(address4);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address4, c.V0);
			// addiu $a0, $a0, -0x57b8
			pre_SP = c.A0;
			// This base is 18 bytes below T4's. With the +16 offset, the flag byte lands 2 bytes
			// before the slot's entry 0.
			c.A0 = c.A0 - 22456;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, pre_SP);
			// sll $v1, $v0, 0x1
			pre_SP = c.V0;
			c.V1 = c.V0 << 1;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, pre_SP);
			// addu $v1, $v1, $v0
			pre_ra = c.V1;
			pre_fp = c.V0;
			c.V1 += c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, pre_ra, pre_fp);
			// sll $v0, $v1, 0x4
			pre_SP = c.V1;
			c.V0 = c.V1 << 4;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, pre_SP);
			// subu $v0, $v0, $v1
			pre_ra = c.V0;
			pre_fp = c.V1;
			c.V0 -= c.V1;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, pre_ra, pre_fp);
			// sll $v0, $v0, 0x2
			pre_SP = c.V0;
			c.V0 <<= 2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, pre_SP);
			// addu $v0, $v0, $a0
			pre_ra = c.V0;
			pre_fp = c.A0;
			c.V0 += c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, pre_ra, pre_fp);
			// ori $v1, $zero, 0x7
			c.V1 = 7;
			if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			// sb $v1, 0x10($v0)
			mem.WriteU8(c.V0 + 16, (byte)c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 16, c.V1);
		}
		// addiu $sp, $sp, 0x38
		pre_SP = c.SP;
		// Both the -1 path and the fill path reach this point, so the 56-byte frame is always
		// released.
		c.SP += 56;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, pre_SP);
    }
}
