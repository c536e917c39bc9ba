/*
 * Three recompiled MIPS routines update and draw one record, working on emulated RAM through
 * PSMemory and keeping the CpuContext registers as the original instructions would. func_8010C2C8
 * branches on the record's byte at offset 2. When that byte is set, it runs func_8010C7FC and
 * func_80027134, then either passes the record to func_80029720 or clamps the word at offset 92,
 * advances the halfword counter at offset 86 and derives byte 9 from it. When it is clear, it
 * feeds offsets 88 and 92 to func_80027EDC and then calls func_80029720. func_8010C448 counts the
 * same halfword down and hands the record to func_80029720 at zero, and func_8010C390 turns
 * offsets 6, 9, 88 and 92 into a stack block passed to GsSortFlipSprite. Each step is mirrored to
 * PgxpCpu only while Pgxp.CpuTracking is on, using MIPS register numbers (2 = V0, 3 = V1, 4 = A0,
 * 16 = S0, 29 = SP, 31 = RA).
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// The record address arrives in A0 and is kept in S0 across the calls; S0 and RA sit in a
        /// 24-byte stack frame and are restored before return, so the caller's S0 is unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C2C8(CpuContext c, IMemory mem)
        {
            PSMemory ps = (PSMemory)mem;
            // pc keeps the old SP so the Pgxp tracker can tie the new SP to its source value; each
            // later pcN local does the same for its step.
            uint pc = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, pc);
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            ps.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // ReadU8 zero-extends, and byte loads are not tracked in detail, so Pgxp only
            // invalidates V0.
            c.V0 = ps.ReadU8(c.S0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0)
            {
                // RA gets the address just past the emulated call, as a MIPS jal would set it, so
                // callee code that saves or compares RA sees the expected value.
                c.RA = 2148582128;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_stage8.func_8010C7FC(c, mem);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148582136;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80027134(c, mem);
                // 4294967295 is -1 as a 32-bit register, so this tests whether func_80027134
                // returned -1 in V0.
                c.V1 = 4294967295;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                if (c.V0 == c.V1)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148582156;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029720(c, mem);
                }
                else
                {
                    // These steps divide the signed word at offset 92 by 256, rounding toward
                    // zero. Adding 255 to a negative value before the arithmetic shift makes -300
                    // give (-300 + 255) >> 8 = -1 rather than -2.
                    c.V0 = ps.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                    if (unchecked((int)c.V0) < 0)
                    {
                        uint pc0 = c.V0;
                        c.V0 = c.V0 + 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, pc0);
                    }
                    uint pc1 = c.V0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 8));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, pc1);
                    uint pc2 = c.V0;
                    // This is a signed compare: integer parts up to 225 leave the word alone, and
                    // 226 or more clamp it. For example, 58112 >> 8 = 227, so the else branch
                    // runs.
                    c.V0 = (unchecked((int)c.V0 < 226))?1u:0;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)226), c.V0, pc2);
                    if (c.V0 != 0)
                    {
                        // Only V0 is set here, and V0 is reloaded below, so this branch leaves
                        // memory untouched.
                        uint pc0 = 0u;
                        c.V0 = 57600;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)57600), c.V0, pc0);
                    }
                    else
                    {
                        uint pc0 = 0u;
                        c.V0 = 57600;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)57600), c.V0, pc0);
                        // The clamp zeroes the word at offset 100 and sets offset 92 to 57600.
                        // Since 57600 >> 8 = 225, that is the largest integer part the test above
                        // accepts.
                        ps.WriteU32(c.S0 + 100, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
                        ps.WriteU32(c.S0 + 92, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
                    }
                    // The halfword counter at offset 86 is read zero-extended and incremented;
                    // only its low 16 bits are stored, so 65535 wraps to 0.
                    c.V0 = ps.ReadU16(c.S0 + 86);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                    uint pc5 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, pc5);
                    uint pc4 = c.V0;
                    // Bits 2 and 3 of the new count go to byte 9, so that byte steps 0, 1, 2, 3
                    // and changes once every 4 calls. For example, a count of 7 becomes 8, and (8
                    // >> 2) & 3 = 2. func_8010C390 turns this byte into a texture offset.
                    c.V1 = c.V0 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 2, c.V1, pc4);
                    uint pc6 = c.V1;
                    c.V1 = c.V1 & 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)3), c.V1, pc6);
                    ps.WriteU16(c.S0 + 86, unchecked((ushort)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                    ps.WriteU8(c.S0 + 9, unchecked((byte)c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, c.V1);
                }
            }
            else
            {
                // With byte 2 clear, the words at offsets 88 and 92 go as A1 and A2 to
                // func_80027EDC, with the record in A0.
                c.A1 = ps.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88, c.A1);
                c.A2 = ps.ReadU32(c.S0 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 92, c.A2);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148582256;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80027EDC(c, mem);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148582264;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029720(c, mem);
                // Bytes 3 and 16 are cleared through S0 after func_80029720 returns, so the code
                // relies on S0 still holding the record across that call.
                ps.WriteU8(c.S0 + 3, unchecked((byte)0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                ps.WriteU8(c.S0 + 16, unchecked((byte)0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16, 0);
            }
            // RA and S0 come back from the frame, and SP returns to its entry value.
            c.RA = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint pc3 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, pc3);
            return;
        }

        /// <summary>
        /// A0 holds a value passed through unchanged as GsSortFlipSprite's second argument, and A1
        /// holds the record. The 80-byte frame holds S0, S1 and RA at offsets 64 to 72, two result
        /// slots at 56 and 60, and an argument block starting at 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C390(CpuContext c, IMemory mem)
        {
            PSMemory ps = (PSMemory)mem;
            uint pc = c.SP;
            c.SP -= 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-80), c.SP, pc);
            ps.WriteU32(c.SP + 68, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            ps.WriteU32(c.SP + 64, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            uint pc6 = c.SP;
            // A2 and A3 point to SP+56 and SP+60, and A0 and A1 carry the record's words at
            // offsets 88 and 92 into func_80028638. The halfwords read back from those slots after
            // the call feed the block at SP+20 and SP+22.
            c.A2 = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, pc6);
            ps.WriteU32(c.SP + 72, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72, c.RA);
            c.A0 = ps.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
            c.A1 = ps.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
            uint pc11 = c.SP;
            c.A3 = c.SP + 60;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)60), c.A3, pc11);
            c.RA = 2148582332;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, mem);
            uint pc16 = c.SP;
            // GsSortFlipSprite gets A0 = SP+16 (the block filled below), A1 = the first argument
            // kept in S1, and A2 = 12. The stores are interleaved, but every written field is in
            // place before the call.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, pc16);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V1 = ps.ReadU8(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.T0 = ps.ReadU16(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 56, c.T0);
            // The block's constant fields are set here: SP+24 and SP+26 get 16, SP+28 gets 26,
            // SP+31 gets 192, SP+32 gets 992, SP+34 gets 2, and SP+40 and SP+42 get 0.
            c.V0 = 26;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.SP + 28, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
            c.V0 = 992;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.SP + 32, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.SP + 42, unchecked((ushort)0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0);
            ps.WriteU16(c.SP + 40, unchecked((ushort)0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0);
            ps.WriteU16(c.SP + 34, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            uint pc18 = c.V1;
            // The block's first word is the record's byte 6 shifted left by 23, with 64 ORed in.
            // Byte 6 = 1 gives 0x800040, and 0 gives 64; func_8010C448 is where that byte gets set
            // to 1.
            c.V1 = c.V1 << 23;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, pc18);
            uint pc19 = c.V1;
            c.V1 = c.V1 | 64;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)64), c.V1, pc19);
            ps.WriteU32(c.SP + 16, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
            c.A3 = ps.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.V1 = ps.ReadU16(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
            c.V0 = 192;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.SP + 31, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            c.V0 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // SP+20 takes the first halfword result of func_80028638 unchanged, and SP+22 takes
            // the second minus 8, stored as 16 bits.
            ps.WriteU16(c.SP + 20, unchecked((ushort)c.T0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.SP + 20, c.T0);
            ps.WriteU16(c.SP + 24, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            ps.WriteU16(c.SP + 26, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            uint pc29 = c.V1;
            c.V1 = c.V1 - 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-8), c.V1, pc29);
            uint pc31 = c.A3;
            // SP+30 gets byte 9 times 16 plus 16, so the values 0 to 3 written by func_8010C2C8
            // give 16, 32, 48 and 64. The result is truncated to a byte, so byte 9 = 15 would give
            // 0.
            c.A3 = c.A3 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 4, c.A3, pc31);
            uint pc32 = c.A3;
            c.A3 = c.A3 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)16), c.A3, pc32);
            ps.WriteU16(c.SP + 22, unchecked((ushort)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            ps.WriteU8(c.SP + 30, unchecked((byte)c.A3));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.A3);
            c.RA = 2148582452;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, mem);
            // RA, S1 and S0 are reloaded from their slots, and the 80-byte frame is released.
            c.RA = ps.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72, c.RA);
            c.S1 = ps.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            c.S0 = ps.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            uint pc33 = c.SP;
            c.SP = c.SP + 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)80), c.SP, pc33);
            return;
        }

        /// <summary>
        /// The record arrives in A0 and is kept in S0, and func_8010C7FC runs before the halfword
        /// at offset 86 is counted down by one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C448(CpuContext c, IMemory mem)
        {
            PSMemory ps = (PSMemory)mem;
            uint pc = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, pc);
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            ps.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.RA = 2148582492;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_stage8.func_8010C7FC(c, mem);
            c.V0 = ps.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
            uint pc0 = c.V0;
            // The decrement works on the zero-extended value and is masked to 16 bits for the
            // test. A count of 0 becomes 65535 and takes the nonzero path, while 1 becomes 0 and
            // takes the else branch.
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, pc0);
            uint pc2 = c.V0;
            c.A0 = c.V0 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, unchecked((ushort)65535), c.A0, pc2);
            if (c.A0 != 0)
            {
                ps.WriteU16(c.S0 + 86, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                c.V1 = ps.ReadU8(c.S0 + 9);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // When byte 9 is 4, byte 6 is set to 1 once the new count is below 12: 12 becomes
                // 11 and sets it, while 13 becomes 12 and does not. Byte 6 feeds bit 23 of the
                // sprite block's first word in func_8010C390.
                if (c.V1 == c.V0)
                {
                    uint pc1 = c.A0;
                    c.V0 = (c.A0 < 12)?1u:0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, unchecked((ushort)12), c.V0, pc1);
                    if (c.V0 != 0)
                    {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.S0 + 6, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.V0);
                    }
                }
                else
                {
                    uint pc3 = c.A0;
                    c.V0 = (c.A0 < 12)?1u:0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, unchecked((ushort)12), c.V0, pc3);
                    // Byte 10 gets the low two bits of the just-stored count. The byte at offset
                    // 86 is the counter's low byte because PlayStation memory is little-endian;
                    // for example, a count of 14 gives 2.
                    c.V0 = ps.ReadU8(c.S0 + 86);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint pc6 = c.V0;
                    c.V0 = c.V0 & 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)3), c.V0, pc6);
                    ps.WriteU8(c.S0 + 10, unchecked((byte)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                }
            }
            else
            {
                // At zero, the counter stores 0, the record goes to func_80029720, and bytes 3 and
                // 16 are cleared. This matches the ending of func_8010C2C8 when byte 2 is clear.
                ps.WriteU16(c.S0 + 86, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148582524;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029720(c, mem);
                ps.WriteU8(c.S0 + 3, unchecked((byte)0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                ps.WriteU8(c.S0 + 16, unchecked((byte)0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16, 0);
            }
            // RA and S0 are restored from the frame, and SP goes back up by 24.
            c.RA = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint pc7 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, pc7);
            return;
        }

    }
}
