using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// PS1 ROM: 0x80111DD4
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80111DD4(CpuContext c, IMemory m)
        {
            #region Generated instructions
            // Updates one object whose address arrives in A0. It compares the object's position
            // with a reference word, or searches a small table, and may set bit 0x1000 in the
            // flags word at +0x88. It then either resets the object when that bit is set, or
            // counts down the timer at +0x56 and picks the next action.
            var memory = (PSMemory)m;
            uint temp;
            uint temp2;
            bool setFlag;
            temp = c.SP;
            c.SP = c.SP - 0x20;
            // Pgxp: addiu $sp, $sp, -0x20
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0xFFE0), c.SP, temp);
            // The 0x20-byte frame saves S0 at 0x10, S1 at 0x14 and RA at 0x18. The epilogue
            // restores all three before releasing the frame, so the caller gets its S0 and S1
            // back.
            memory.WriteU32(c.SP + 0x10, c.S0);
            // Pgxp: sw $s0, 0x10($sp)
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            // The object pointer moves to S0 because A0 is overwritten by the index math, and S0
            // keeps its value across the call below.
            c.S0 = c.A0;
            // Pgxp: or $s0, $a0, $zero
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(16, 4, c.S0);
            memory.WriteU32(c.SP + 0x18, c.RA);
            // Pgxp: sw $ra, 0x18($sp)
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
            memory.WriteU32(c.SP + 0x14, c.S1);
            // Pgxp: sw $s1, 0x14($sp)
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            c.V1 = memory.ReadU8(c.S0 + 0xA);
            // Pgxp: lbu $v1, 0xa($s0)
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(3);
            c.A1 = 0x80060000;
            // Pgxp: lui $a1, 0x8006
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(5, c.A1);
            temp = c.V1;
            // The shift, add, shift, subtract and shift steps multiply the byte at offset 0xA by
            // 180. It becomes 3x, then 48x minus 3x gives 45x, then times 4. Index 2 gives 360
            // (0x168) bytes past the table base 0x8005A848 formed below.
            c.V0 = c.V1 << 1;
            // Pgxp: sll $v0, $v1, 1
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, temp);
            temp = c.V0;
            temp2 = c.V1;
            c.V0 = temp + temp2;
            // Pgxp: addu $v0, $v0, $v1
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp, temp2);
            temp = c.V0;
            c.A0 = c.V0 << 4;
            // Pgxp: sll $a0, $v0, 4
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 2, 4, c.A0, temp);
            temp = c.A0;
            temp2 = c.V0;
            c.A0 = temp - temp2;
            // Pgxp: subu $a0, $a0, $v0
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(4, 4, 2, c.A0, temp, temp2);
            // temp keeps the source value before the write because Pgxp tracking takes both the
            // result and the inputs. Here the destination and source are the same register, so the
            // input would otherwise be lost.
            temp = c.A0;
            c.A0 = c.A0 << 2;
            // Pgxp: sll $a0, $a0, 2
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 4, 2, c.A0, temp);
            c.V1 = 0x80060000;
            // Pgxp: lui $v1, 0x8006
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
            temp = c.V1;
            c.V1 = c.V1 - 0x57B8;
            // Pgxp: addiu $v1, $v1, -0x57b8
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)0xA848), c.V1, temp);
            temp = c.A1;
            c.V0 = c.A1 - 0x57F8;
            // Pgxp: addiu $v0, $a1, -0x57f8
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 5, unchecked((short)0xA808), c.V0, temp);
            c.V0 = memory.ReadU8(c.V0 + 0x2D);
            // Pgxp: lbu $v0, 0x2d($v0)
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
            // When the byte at 0x8005A835 is zero, the distance check is skipped and only the
            // table search below can set the flag.
            if (c.V0 == 0)
            {
                // S1 keeps the table entry address for the rest of the method, including after the
                // call to func_80014754.
                c.S1 = c.A0 + c.V1;
                // Pgxp: addu $s1, $a0, $v1
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(17, 4, 3, c.S1, c.A0, c.V1);
                setFlag = false;
            }
            else
            {
                c.S1 = c.A0 + c.V1;
                // Pgxp: addu $s1, $a0, $v1
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(17, 4, 3, c.S1, c.A0, c.V1);
                c.V0 = memory.ReadU32(c.S0 + 0x58);
                // Pgxp: lw $v0, 0x58($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S0 + 0x58, c.V0);
                // The reference word sits at 0x8005A808, 0x40 bytes before the base of the
                // 180-byte table.
                c.V1 = memory.ReadU32(c.A1 - 0x57F8);
                // Pgxp: lw $v1, -0x57f8($a1)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.A1 - 0x57F8, c.V1);
                temp = c.V0;
                temp2 = c.V1;
                c.V0 = temp - temp2;
                // Pgxp: subu $v0, $v0, $v1
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, temp, temp2);
                // The difference is taken in unsigned arithmetic and then read as signed, so this
                // produces its absolute value. A difference of exactly 0x80000000 stays negative
                // after negation and therefore also passes the range test below.
                if ((int)c.V0 < 0)
                {
                    temp = 0;
                    temp2 = c.V0;
                    c.V0 = temp - temp2;
                    // Pgxp: subu $v0, $zero, $v0
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, temp, temp2);
                }
                temp = c.V0;
                // The test is strictly less than 30720 (0x7800). A position of 0x10000 against a
                // reference of 0x8800 differs by exactly 0x7800 and does not set the flag.
                c.V0 = (int)c.V0 < 30720 ? 1u : 0u;
                // Pgxp: slti $v0, $v0, 0x7800
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)0x7800), c.V0, temp);
                setFlag = c.V0 != 0;
            }
            if (!setFlag)
            {
                c.A0 = 0;
                // Pgxp: or $a0, $zero, $zero
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 0, c.A0);
                c.A1 = 1;
                // Pgxp: addiu $a1, $zero, 0x1
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(5, c.A1);
                c.V0 = 0x80060000;
                // Pgxp: lui $v0, 0x8006
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                temp = c.V0;
                c.V1 = c.V0 - 0x1C20;
                // Pgxp: addiu $v1, $v0, -0x1c20
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 2, unchecked((short)0xE3E0), c.V1, temp);
                // The scan covers at most three 24-byte entries from 0x8005E3E0 and tests byte +1
                // of each against the 1 held in A1. The bytes checked are 0x8005E3E1, 0x8005E3F9
                // and 0x8005E411. The first match stops the scan.
                while (true)
                {
                    // Interrupts are polled once per pass, before the entry is read.
                    Interrupts.Poll(c, m);
                    c.V0 = memory.ReadU8(c.V1 + 0x1);
                    // Pgxp: lbu $v0, 0x1($v1)
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
                    if (c.V0 == c.A1)
                    {
                        setFlag = true;
                        break;
                    }
                    temp = c.A0;
                    c.A0 = c.A0 + 0x1;
                    // Pgxp: addiu $a0, $a0, 0x1
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)0x0001), c.A0, temp);
                    temp = c.A0;
                    c.V0 = (int)c.A0 < 3 ? 1u : 0u;
                    // Pgxp: slti $v0, $a0, 0x3
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2, 4, unchecked((short)0x0003), c.V0, temp);
                    if (c.V0 == 0) break;
                    temp = c.V1;
                    c.V1 = c.V1 + 0x18;
                    // Pgxp: addiu $v1, $v1, 0x18
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)0x0018), c.V1, temp);
                }
                if (!setFlag)
                {
                    temp = c.V1;
                    c.V1 = c.V1 + 0x18;
                    // Pgxp: addiu $v1, $v1, 0x18
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)0x0018), c.V1, temp);
                }
            }
            if (setFlag)
            {
                // Setting the bit is sticky within this call. The test below reads the word back,
                // so a bit set here or by earlier code leads to the reset branch either way.
                Interrupts.Poll(c, m);
                c.V0 = memory.ReadU32(c.S0 + 0x88);
                // Pgxp: lw $v0, 0x88($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S0 + 0x88, c.V0);
                temp = c.V0;
                c.V0 = temp | 0x1000;
                // Pgxp: ori $v0, $v0, 0x1000
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(2, 2, 0x1000, c.V0, temp);
                memory.WriteU32(c.S0 + 0x88, c.V0);
                // Pgxp: sw $v0, 0x88($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S0 + 0x88, c.V0);
            }
            c.V0 = memory.ReadU32(c.S0 + 0x88);
            // Pgxp: lw $v0, 0x88($s0)
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S0 + 0x88, c.V0);
            temp = c.V0;
            c.V0 = temp & 0x1000;
            // Pgxp: andi $v0, $v0, 0x1000
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(2, 2, 0x1000, c.V0, temp);
            // With bit 0x1000 clear, the timer counts down or an action is picked. With the bit
            // set, the else branch resets the object and clears the bit.
            if (c.V0 == 0)
            {
                c.V0 = 0x3;
                // Pgxp: addiu $v0, $zero, 0x3
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                // ReadU16 zero-extends, but the value is only tested against zero and decremented,
                // so the sign does not matter. A timer of 1 becomes 0, and the next call picks an
                // action. This path leaves the timer at zero.
                c.V0 = memory.ReadU16(c.S0 + 0x56);
                // Pgxp: lh $v0, 0x56($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(2, c.S0 + 0x56, c.V0);
                if (c.V0 != 0)
                {
                    temp = c.V0;
                    c.V0 = c.V0 - 0x1;
                    // Pgxp: addiu $v0, $v0, -0x1
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, temp);
                    memory.WriteU16(c.S0 + 0x56, unchecked((ushort)c.V0));
                    // Pgxp: sh $v0, 0x56($s0)
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, c.S0 + 0x56, c.V0);
                }
                else
                {
                    temp = c.V0;
                    c.V0 = c.V0 - 0x1;
                    // Pgxp: addiu $v0, $v0, -0x1
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, temp);
                    // The low two bits of the counter at entry+0x78 decide the action, and the
                    // counter is incremented at the end of this branch. A counter of 4 gives mode
                    // 4 with no call; a counter of 5 calls func_80014754.
                    c.V0 = memory.ReadU32(c.S1 + 0x78);
                    // Pgxp: lw $v0, 0x78($s1)
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S1 + 0x78, c.V0);
                    temp = c.V0;
                    c.V0 = temp & 0x3;
                    // Pgxp: andi $v0, $v0, 0x3
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(2, 2, 0x3, c.V0, temp);
                    if (c.V0 != 0)
                    {
                        c.V0 = 0x4;
                        // Pgxp: addiu $v0, $zero, 0x4
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                        // RA is loaded before the call so the callee finds a return address in the
                        // register. S0 and S1 survive the call by convention; the A and V
                        // registers do not.
                        c.RA = 0x80111F58;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        // Only bit 0 of the callee's V0 result is used. A 0 gives mode 2 with 3 in
                        // 0x9C; a 1 gives mode 1 with 5 in 0x9C.
                        temp = c.V0;
                        c.V0 = temp & 0x1;
                        // Pgxp: andi $v0, $v0, 0x1
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(2, 2, 0x1, c.V0, temp);
                        if (c.V0 == 0)
                        {
                            c.V0 = 0x1;
                            // Pgxp: addiu $v0, $zero, 0x1
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                            c.V0 = 0x2;
                            // Pgxp: addiu $v0, $zero, 0x2
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                            memory.WriteU8(c.S0 + 0x5, unchecked((byte)c.V0));
                            // Pgxp: sb $v0, 0x5($s0)
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x5, c.V0);
                            c.V0 = 0x3;
                            // Pgxp: addiu $v0, $zero, 0x3
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 0x1;
                            // Pgxp: addiu $v0, $zero, 0x1
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                            memory.WriteU8(c.S0 + 0x5, unchecked((byte)c.V0));
                            // Pgxp: sb $v0, 0x5($s0)
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x5, c.V0);
                            c.V0 = 0x5;
                            // Pgxp: addiu $v0, $zero, 0x5
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 0x4;
                        // Pgxp: addiu $v0, $zero, 0x4
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                        memory.WriteU8(c.S0 + 0x5, unchecked((byte)c.V0));
                        // Pgxp: sb $v0, 0x5($s0)
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x5, c.V0);
                        c.V0 = 0x5;
                        // Pgxp: addiu $v0, $zero, 0x5
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    // V0 here is 3 when mode 2 was chosen and 5 otherwise.
                    memory.WriteU32(c.S0 + 0x9C, c.V0);
                    // Pgxp: sw $v0, 0x9c($s0)
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S0 + 0x9C, c.V0);
                    // The mode byte is reread from memory and compared with the 2 loaded into V0
                    // below, to choose 6 or 5 for entry+0x74.
                    c.V1 = memory.ReadU8(c.S0 + 0x5);
                    // Pgxp: lbu $v1, 0x5($s0)
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(3);
                    c.V0 = 1;
                    // Pgxp: addiu $v0, $zero, 0x1
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.S0 + 0x78, c.V0);
                    // Pgxp: sw $v0, 0x78($s0)
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S0 + 0x78, c.V0);
                    c.V0 = 0x8;
                    // Pgxp: addiu $v0, $zero, 0x8
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.S0 + 0x7C, c.V0);
                    // Pgxp: sw $v0, 0x7c($s0)
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S0 + 0x7C, c.V0);
                    c.V0 = 0x3;
                    // Pgxp: addiu $v0, $zero, 0x3
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.S0 + 0x84, c.V0);
                    // Pgxp: sw $v0, 0x84($s0)
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S0 + 0x84, c.V0);
                    c.V0 = 0x2;
                    // Pgxp: addiu $v0, $zero, 0x2
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                    // These zero stores come after the constant 2 is loaded into V0 but do not
                    // touch V0, so the comparison below still sees 2.
                    memory.WriteU32(c.S0 + 0x60, 0);
                    // Pgxp: sw $zero, 0x60($s0)
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.S0 + 0x60, 0);
                    memory.WriteU32(c.S0 + 0x74, 0);
                    // Pgxp: sw $zero, 0x74($s0)
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.S0 + 0x74, 0);
                    if (c.V1 != c.V0)
                    {
                        memory.WriteU32(c.S0 + 0x80, 0);
                        // Pgxp: sw $zero, 0x80($s0)
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.S0 + 0x80, 0);
                        c.V0 = memory.ReadU32(c.S1 + 0x78);
                        // Pgxp: lw $v0, 0x78($s1)
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S1 + 0x78, c.V0);
                        c.V1 = 0x5;
                        // Pgxp: addiu $v1, $zero, 0x5
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3, c.V1);
                    }
                    else
                    {
                        memory.WriteU32(c.S0 + 0x80, 0);
                        // Pgxp: sw $zero, 0x80($s0)
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.S0 + 0x80, 0);
                        c.V0 = memory.ReadU32(c.S1 + 0x78);
                        // Pgxp: lw $v0, 0x78($s1)
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S1 + 0x78, c.V0);
                        c.V1 = 0x6;
                        // Pgxp: addiu $v1, $zero, 0x6
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3, c.V1);
                    }
                    memory.WriteU32(c.S1 + 0x74, c.V1);
                    // Pgxp: sw $v1, 0x74($s1)
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.S1 + 0x74, c.V1);
                    temp = c.V0;
                    // V0 holds the counter read from entry+0x78 in either branch. Writing it back
                    // plus one advances the cycle for the next selection, and the word wraps past
                    // 0xFFFFFFFF.
                    c.V0 = c.V0 + 0x1;
                    // Pgxp: addiu $v0, $v0, 0x1
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0x0001), c.V0, temp);
                    memory.WriteU32(c.S1 + 0x78, c.V0);
                    // Pgxp: sw $v0, 0x78($s1)
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S1 + 0x78, c.V0);
                }
            }
            else
            {
                // The reset sets mode 3, 2 in 0x9C and a timer of 26 (0x1A) at +0x56. It also
                // swaps the values of 0x7C and 0x84 to 4 and 8, against 8 and 3 on the action
                // path.
                c.V0 = 0x3;
                // Pgxp: addiu $v0, $zero, 0x3
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                memory.WriteU8(c.S0 + 0x5, unchecked((byte)c.V0));
                // Pgxp: sb $v0, 0x5($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x5, c.V0);
                c.V0 = 0x2;
                // Pgxp: addiu $v0, $zero, 0x2
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                memory.WriteU32(c.S0 + 0x9C, c.V0);
                // Pgxp: sw $v0, 0x9c($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S0 + 0x9C, c.V0);
                c.V0 = 0x1A;
                // Pgxp: addiu $v0, $zero, 0x1a
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                memory.WriteU16(c.S0 + 0x56, unchecked((ushort)c.V0));
                // Pgxp: sh $v0, 0x56($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, c.S0 + 0x56, c.V0);
                c.V0 = 0x4;
                // Pgxp: addiu $v0, $zero, 0x4
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                memory.WriteU32(c.S0 + 0x7C, c.V0);
                // Pgxp: sw $v0, 0x7c($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S0 + 0x7C, c.V0);
                c.V0 = 0x8;
                // Pgxp: addiu $v0, $zero, 0x8
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                memory.WriteU32(c.S0 + 0x84, c.V0);
                // Pgxp: sw $v0, 0x84($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S0 + 0x84, c.V0);
                // The flags word is read before the zero stores. Those stores hit other offsets,
                // so the masked value written back is unaffected.
                c.V0 = memory.ReadU32(c.S0 + 0x88);
                // Pgxp: lw $v0, 0x88($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S0 + 0x88, c.V0);
                c.V1 = memory.ReadU8(c.S0 + 0x9);
                // Pgxp: lbu $v1, 0x9($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(3);
                c.A0 = 1;
                // Pgxp: addiu $a0, $zero, 0x1
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0);
                memory.WriteU32(c.S0 + 0x60, 0);
                // Pgxp: sw $zero, 0x60($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.S0 + 0x60, 0);
                memory.WriteU8(c.S0 + 0x3, unchecked((byte)0));
                // Pgxp: sb $zero, 0x3($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x3, 0);
                memory.WriteU32(c.S0 + 0x74, 0);
                // Pgxp: sw $zero, 0x74($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.S0 + 0x74, 0);
                memory.WriteU32(c.S0 + 0x78, 0);
                // Pgxp: sw $zero, 0x78($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.S0 + 0x78, 0);
                memory.WriteU32(c.S0 + 0x80, 0);
                // Pgxp: sw $zero, 0x80($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.S0 + 0x80, 0);
                temp = c.V0;
                // The mask 0x2FFF clears bit 0x1000, consuming the trigger, and also clears every
                // bit above 0x2000. Bits 0 to 11 and 0x2000 survive.
                c.V0 = temp & 0x2FFF;
                // Pgxp: andi $v0, $v0, 0x2fff
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(2, 2, 0x2FFF, c.V0, temp);
                memory.WriteU32(c.S0 + 0x88, c.V0);
                // Pgxp: sw $v0, 0x88($s0)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S0 + 0x88, c.V0);
                // This is the same multiply by 180 as above, but it is indexed by the byte at
                // offset 9, not offset 0xA. The entry written here can therefore differ from the
                // one held in S1.
                temp = c.V1;
                c.V0 = c.V1 << 1;
                // Pgxp: sll $v0, $v1, 1
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, temp);
                temp = c.V0;
                temp2 = c.V1;
                c.V0 = temp + temp2;
                // Pgxp: addu $v0, $v0, $v1
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp, temp2);
                temp = c.V0;
                c.V1 = c.V0 << 4;
                // Pgxp: sll $v1, $v0, 4
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, temp);
                temp = c.V1;
                temp2 = c.V0;
                c.V1 = temp - temp2;
                // Pgxp: subu $v1, $v1, $v0
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, temp, temp2);
                temp = c.V1;
                c.V1 = c.V1 << 2;
                // Pgxp: sll $v1, $v1, 2
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, temp);
                c.V0 = 0x80060000;
                // Pgxp: lui $v0, 0x8006
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                temp = c.V0;
                c.V0 = c.V0 - 0x57B8;
                // Pgxp: addiu $v0, $v0, -0x57b8
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xA848), c.V0, temp);
                temp = c.V1;
                temp2 = c.V0;
                c.V1 = temp + temp2;
                // Pgxp: addu $v1, $v1, $v0
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, temp, temp2);
                c.V0 = 0x13;
                // Pgxp: addiu $v0, $zero, 0x13
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                // A0 holds 1 for both byte stores at +4 and +0x10, while entry+3 gets 0x13.
                memory.WriteU8(c.V1 + 0x4, unchecked((byte)c.A0));
                // Pgxp: sb $a0, 0x4($v1)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.V1 + 0x4, c.A0);
                memory.WriteU8(c.V1 + 0x3, unchecked((byte)c.V0));
                // Pgxp: sb $v0, 0x3($v1)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.V1 + 0x3, c.V0);
                memory.WriteU8(c.V1 + 0x10, unchecked((byte)c.A0));
                // Pgxp: sb $a0, 0x10($v1)
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.V1 + 0x10, c.A0);
            }
            c.RA = memory.ReadU32(c.SP + 0x18);
            // Pgxp: lw $ra, 0x18($sp)
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 0x18, c.RA);
            c.S1 = memory.ReadU32(c.SP + 0x14);
            // Pgxp: lw $s1, 0x14($sp)
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            c.S0 = memory.ReadU32(c.SP + 0x10);
            // Pgxp: lw $s0, 0x10($sp)
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            temp = c.SP;
            c.SP = c.SP + 0x20;
            // Pgxp: addiu $sp, $sp, 0x20
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0x0020), c.SP, temp);
            #endregion
        }
    }
}
