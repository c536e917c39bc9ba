/*
 * Updates an object addressed by guest register S0, working on a CpuContext register file and
 * emulated memory. When PGXP CPU tracking is on, each register operation is mirrored to PgxpCpu
 * using MIPS register numbers (2 = V0, 4 = A0, 16 = S0, 31 = RA). It first takes one of two set-up
 * paths chosen by V1. It then makes two helper calls with A0 = S0. Next it marks the object's
 * entry in a table of 180-byte records, or clears that entry, based on the word at S0+128. Finally
 * it restores RA and S0–S2 from the stack and pops a 40-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010D6F8_stage8(CpuContext c, IMemory m)
    {
        // The typed view is used for every direct load and store here, while the plain IMemory is
        // what gets handed on to callees.
        var p_mem = (PSMemory)m;
        uint prev;
        // V1 arrives from the caller: zero takes the helper-call path, and any other value takes
        // the field-initialisation path.
        if (c.V1 == 0u)
        {
                c.V0 = 0x8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                // The 8 written to V0 just above is replaced here before anything reads it, so
                // only 0xFF reaches the word at S0+144.
                c.V0 = 0xFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                p_mem.WriteU32(c.S0 + 144, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.S0 + 144), c.V0); }

                c.RA = 0x8010D730;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // RA is set to the guest return address before each call. The callee's result
                // comes back in V0, which the next step tests.
                CastlevaniaChronicles_main.func_80014754(c, m);

            prev = c.V0;
            // Only the low two bits of the returned value are kept. Any nonzero result, such as 5
            // & 3 = 1, skips the second call entirely.
            c.V0 = c.V0 & 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)3, c.V0, prev); }
            // andi      $v0, $v0, 3

            if (c.V0 != 0u)
            {
                // Only A0 is set on this branch, and it is replaced by S0 before the next call.
                c.A0 = 0x4C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            }
            else
            {
                c.A0 = 0x4C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }

                // The three words at S0+88, +92 and +96 become A1–A3, the arguments to
                // func_80029658.
                c.A1 = p_mem.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.S0 + 88), c.A1); }
            // lw        $a1, 0x58($s0)

                c.A2 = p_mem.ReadU32(c.S0 + 92);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, (uint)(c.S0 + 92), c.A2); }
            // lw        $a2, 0x5c($s0)

                c.A3 = p_mem.ReadU32(c.S0 + 96);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, (uint)(c.S0 + 96), c.A3); }
            // lw        $a3, 0x60($s0)

                c.A2 = c.A2 + 2560;
                // The second argument is offset by 2560 (0xA00), so a stored 0x100 is passed as
                // 0xB00.
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)2560, c.A2, c.A2 - (2560u)); }
            // addiu     $a2, $a2, 0xa00

                prev = c.A3;
                // The logical shift by 31 keeps only the sign bit. 0xFFFFFFF0 gives 1 and
                // 0x00000010 gives 0, so A3 ends up as a 0/1 flag for a negative value.
                c.A3 = c.A3 >> 31;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(7, 7, 31, c.A3, prev); }
                c.RA = 0x8010D754;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80029658(c, m);
            }
        }
        else
        {
                // Nonzero V1 initialises the object directly: byte 8 at +5, then words 0x11, 7, 0
                // and 2 at +132, +136, +140 and +144.
                c.V0 = 0x8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                p_mem.WriteU8(c.S0 + 5, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S0 + 5), c.V0); }

            c.V0 = 0x11;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                p_mem.WriteU32(c.S0 + 132, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.S0 + 132), c.V0); }

            c.V0 = 0x7;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                p_mem.WriteU32(c.S0 + 136, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.S0 + 136), c.V0); }

            c.V0 = 0x2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // V0 is loaded with 2 before the zero store so that the following store can put 2
                // at +144, where the other path leaves 0xFF.
                p_mem.WriteU32(c.S0 + 140, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)(c.S0 + 140), 0u); }

                p_mem.WriteU32(c.S0 + 144, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.S0 + 144), c.V0); }
        }

                // Both paths join here. The object pointer goes in A0 for the dispatched call and
                // again for func_8010E1D0, because A0 is reloaded before the second call.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // ori       $a0, $s0, 0

                c.RA = 0x8010D834;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            // This call is routed through the Dispatcher by guest address, not through a direct C#
            // method call.
            Dispatcher.Call(c, m, 0x8010E4DCu);

                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // ori       $a0, $s0, 0

                c.RA = 0x8010D83C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            func_8010E1D0(c, m);

                // The signed word at S0+128 decides between marking and clearing the table entry.
                c.V1 = p_mem.ReadU32(c.S0 + 128);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.S0 + 128), c.V1); }

        // clearSlot is set for negative values, and for values of 7 or more other than 18 (0x12).
        // Values 0–6 and exactly 18 mark the entry instead.
        bool clearSlot;
        if ((int)c.V1 < 0)
        {
                // For a negative V1 the comparison result is overwritten by 3, which is the byte
                // the clear path later stores at S0+3.
                c.V0 = ((int)c.V1 < 7 ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)7, c.V0, c.V1); }

                c.V0 = 0x3;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            clearSlot = true;
        }
        else
        {
                c.V0 = ((int)c.V1 < 7 ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)7, c.V0, c.V1); }

            clearSlot = false;
            if (c.V0 != 0u)
            {
                c.V0 = 0x8006_0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0 = 0x8006_0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

                c.V0 = 0x12;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // The value 18 is checked only after the under-7 test has failed, so 18 is the
                // single value of 7 or more that is treated like 0–6.
                if (c.V1 != c.V0)
                {
                c.V0 = 0x3;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    clearSlot = true;
                }
                else
                {
                c.V0 = 0x3;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                c.V0 = 0x8006_0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
            }

            if (!clearSlot)
            {
                // The halfword at 0x80060000 − 0x57E0 = 0x8005A820 is compared with 2. A match
                // sets the object's byte at +3 to 3, and any other value sets it to 0.
                c.V1 = p_mem.ReadU16((uint)(c.V0 - 22496));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.V0 - 22496), c.V1); }
            // lh        $v1, -0x57E0($v0)

                c.V0 = 0x2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 != c.V0)
                {
                c.V0 = 0x3;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                p_mem.WriteU8(c.S0 + 3, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S0 + 3), 0u); }
                }
                else
                {
                c.V0 = 0x3;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                p_mem.WriteU8(c.S0 + 3, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S0 + 3), c.V0); }
                }

                // The table base is 0x80060000 − 22456 = 0x8005A848. The record index is the byte
                // at S0+9.
                c.A0 = 0x8006_0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }

                c.V0 = p_mem.ReadU8(c.S0 + 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // lbu       $v0, 9($s0)

                c.A0 = c.A0 - 22456;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(-22456), c.A0, c.A0 + (22456u)); }

                // The shifts compute index × 180: v1 = 3i, then (16·v1 − v1) = 45i, then ×4 =
                // 180i. For i = 2 that is 360, giving entry 0x8005A848 + 0x168 = 0x8005A9B0.
                c.V1 = (c.V0 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
            // sll       $v1, $v0, 1

                prev = c.V1;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
            // addu      $v1, $v1, $v0

                c.V0 = (c.V1 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
            // sll       $v0, $v1, 4

                prev = c.V0;
                c.V0 = c.V0 - c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
            // subu      $v0, $v0, $v1

                prev = c.V0;
                c.V0 = (c.V0 << 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
            // sll       $v0, $v0, 2

                prev = c.V0;
                c.V0 = c.V0 + c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0); }
            // addu      $v0, $v0, $a0

                c.V1 = 0x11;
                // The marked entry gets 0x11 in its byte at +3.
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // addiu     $v1, $zero, 0x11

                p_mem.WriteU8(c.V0 + 3, (byte)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.V0 + 3), c.V1); }

                // The index is re-read and the address recomputed because V0 was consumed by the
                // previous store.
                c.V0 = p_mem.ReadU8(c.S0 + 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // lbu       $v0, 9($s0)

                c.V1 = (c.V0 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
            // sll       $v1, $v0, 1

                prev = c.V1;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
            // addu      $v1, $v1, $v0

                c.V0 = (c.V1 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
            // sll       $v0, $v1, 4

                prev = c.V0;
                c.V0 = c.V0 - c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
            // subu      $v0, $v0, $v1

                prev = c.V0;
                c.V0 = (c.V0 << 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
            // sll       $v0, $v0, 2

                prev = c.V0;
                c.V0 = c.V0 + c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0); }
            // addu      $v0, $v0, $a0

                c.V1 = 0x1;
                // The marked entry's byte at +16 is set to 1. The clear path zeroes these same two
                // bytes.
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // addiu     $v1, $zero, 1

                p_mem.WriteU8(c.V0 + 16, (byte)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.V0 + 16), c.V1); }
            }
        }

        if (clearSlot)
        {
                // On the clear path V0 still holds 3 from the branch, so the object's byte at +3
                // becomes 3 before its table entry is wiped.
                c.A0 = 0x8006_0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }

                p_mem.WriteU8(c.S0 + 3, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S0 + 3), c.V0); }
            // sb        $v0, 3($s0)

                c.V0 = p_mem.ReadU8(c.S0 + 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // lbu       $v0, 9($s0)

                c.A0 = c.A0 - 22456;
                // The same base and 180-byte stride as the marking path locate the entry. Zero is
                // written at +3 and +16 instead of 0x11 and 1.
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(-22456), c.A0, c.A0 + (22456u)); }

                c.V1 = (c.V0 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
            // sll       $v1, $v0, 1

                prev = c.V1;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
            // addu      $v1, $v1, $v0

                c.V0 = (c.V1 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
            // sll       $v0, $v1, 4

                prev = c.V0;
                c.V0 = c.V0 - c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
            // subu      $v0, $v0, $v1

                prev = c.V0;
                c.V0 = (c.V0 << 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
            // sll       $v0, $v0, 2

                prev = c.V0;
                c.V0 = c.V0 + c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0); }
            // addu      $v0, $v0, $a0

                p_mem.WriteU8(c.V0 + 3, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.V0 + 3), 0u); }
            // sb        $zero, 3($v0)

                c.V0 = p_mem.ReadU8(c.S0 + 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // lbu       $v0, 9($s0)

                c.V1 = (c.V0 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
            // sll       $v1, $v0, 1

                prev = c.V1;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
            // addu      $v1, $v1, $v0

                c.V0 = (c.V1 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
            // sll       $v0, $v1, 4

                prev = c.V0;
                c.V0 = c.V0 - c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
            // subu      $v0, $v0, $v1

                prev = c.V0;
                c.V0 = (c.V0 << 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
            // sll       $v0, $v0, 2

                prev = c.V0;
                c.V0 = c.V0 + c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0); }
            // addu      $v0, $v0, $a0

                p_mem.WriteU8(c.V0 + 16, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.V0 + 16), 0u); }
        }

                // The epilogue reloads RA, S2, S1 and S0 from SP+36 down to SP+24, then adds 40 to
                // SP. Any use of the object pointer in S0 must come before this point, because S0
                // is restored to the caller's value here.
                c.RA = p_mem.ReadU32(c.SP + 36);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 36), c.RA); }
            // lw        $ra, 0x24($sp)

                c.S2 = p_mem.ReadU32(c.SP + 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (uint)(c.SP + 32), c.S2); }
            // lw        $s2, 0x20($sp)

                c.S1 = p_mem.ReadU32(c.SP + 28);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 28), c.S1); }
            // lw        $s1, 0x1c($sp)

                c.S0 = p_mem.ReadU32(c.SP + 24);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 24), c.S0); }
            // lw        $s0, 0x18($sp)

                c.SP = c.SP + 40;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, c.SP - (40u)); }
            // jr        $ra
        }
}
