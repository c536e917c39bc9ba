/*
 * Claims up to five 180-byte slots in a table at 0x8005A848 and links them into a chain hanging
 * off the record at S2. Each pass calls func_80029768 for a slot index, stores that index in byte
 * +8 of the previous link, and sets the new slot's header bytes and words. Words +0x68 and +0x6C
 * of the S2 record are copied into every slot. If all five indices arrive, byte +0xA of the record
 * is set to 1. If a call fails first, the code walks the chain from its head, zeroing the 0xFF
 * marker in byte +1 of each slot it had claimed.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106BE8_stage2(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m; // Cast to PSMemory to access byte/halfword memory functions
            uint temp_s0;
            uint temp_s3;
            uint temp_v0;
            uint temp_v0_2;
            uint temp_v0_3;
            uint temp_v0_4;
            uint temp_v0_7;
            uint temp_v1;
            uint temp_v1_3;
            uint temp_v1_4;
            uint var_s1;
            uint var_v1;
            // S1 counts the slots claimed so far and decides which record gets the next link.
            c.S1 = 0u;
            // Each CpuTracking block reports the same operation to the PGXP tracker, using MIPS
            // register numbers (2 = V0, 17 = S1, 19 = S3).
            if (CpuTracking) { Move(17, 0, c.S1); }
            c.V0 = 0x80060000u;
            if (CpuTracking) { Lui(2, c.V0); }
            temp_v0 = c.V0;
            // 0x80060000 - 0x57B8 gives S3 = 0x8005A848, the base of the slot table.
            c.S3 = c.V0 - 0x57B8u;
            if (CpuTracking) { Addi(19, 2, (short)(-0x57B8), c.S3, temp_v0); }
            while (true)
            {
                // Interrupts are polled at the top of every pass so a long loop cannot starve
                // them.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.RA = 0x80106BFCu;
                if (CpuTracking) { Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80029768(c, m);
                c.A0 = c.V0;
                if (CpuTracking) { Move(4, 2, c.A0); }
                // A negative result ends the loop with S1 below 5, which leads to the unwinding
                // path after the loop.
                if ((int) c.A0 < 0)
                {
                    c.V0 = 5u;
                    if (CpuTracking) { Const(2, c.V0); }
                    break;
                }
                c.V0 = 5u;
                if (CpuTracking) { Const(2, c.V0); }
                // On the first pass the head index goes into the S2 record. After that, S0 still
                // holds the slot claimed on the previous pass, so the index links that slot to
                // this one.
                if (c.S1 == 0u) 
                {
                    mem.WriteU8(c.S2 + 8u, (byte)c.A0); 
                    if (CpuTracking) { InvalidateMem(c.S2 + 8u, c.A0); }
                }
                else
                {
                    mem.WriteU8(c.S0 + 8u, (byte)c.A0); // u8
                    if (CpuTracking) { InvalidateMem(c.S0 + 8u, c.A0); }
                }
                temp_v0_3 = c.A0;
                // The shifts and adds compute 180 * index: 3a, then 48a - 3a = 45a, then 45a << 2.
                // For index 2: 6, 96 - 6 = 90, 90 << 2 = 360 (0x168), so S0 = 0x8005A9B0.
                c.V1 = c.A0 << 1;
                if (CpuTracking) { Sll(3, 4, 1, c.V1, temp_v0_3); }
                temp_v1_3 = c.V1;
                temp_v0_4 = c.A0;
                c.V1 = temp_v1_3 + temp_v0_4;
                if (CpuTracking) { Add(3, 3, 4, c.V1, temp_v1_3, temp_v0_4); }
                temp_v0_3 = c.V1;
                c.V0 = c.V1 << 4;
                if (CpuTracking) { Sll(2, 3, 4, c.V0, temp_v0_3); }
                temp_v1_4 = c.V0;
                temp_v0_4 = c.V1;
                c.V0 = temp_v1_4 - temp_v0_4;
                if (CpuTracking) { Sub(2, 2, 3, c.V0, temp_v1_4, temp_v0_4); }
                temp_v1_4 = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) { Sll(2, 2, 2, c.V0, temp_v1_4); }
                temp_v1_4 = c.V0;
                temp_s3 = c.S3;
                c.S0 = temp_v1_4 + temp_s3;
                if (CpuTracking) { Add(16, 2, 19, c.S0, temp_v1_4, temp_s3); }
                // 0xFF in byte +1 marks the slot as claimed. The unwinding loop below looks for
                // exactly this value.
                c.V0 = 0xFFu & 0xFF;
                if (CpuTracking) { Const(2, c.V0); }
                mem.WriteU8(c.S0 + 1u, (byte)c.V0); // u8
                if (CpuTracking) { InvalidateMem(c.S0 + 1u, c.V0); }
                c.V0 = 0xDu;
                if (CpuTracking) { Const(2, c.V0); }
                mem.WriteU8(c.S0 + 2u, (byte)c.V0); // u8
                if (CpuTracking) { InvalidateMem(c.S0 + 2u, c.V0); }
                mem.WriteU8(c.S0 + 5u, (byte)0u); // u8
                if (CpuTracking) { InvalidateMem(c.S0 + 5u, 0u); }
                // Word +0x68 of the record is read before S1 is bumped. The count is incremented
                // here, between the load and the store.
                c.V0 = mem.ReadU32(c.S2 + 0x68u);
                if (CpuTracking) { Lw(2, c.S2 + 0x68u, c.V0); }
                var_s1 = c.S1;
                c.S1 = c.S1 + 1u;
                if (CpuTracking) { Addi(17, 17, (short)(0x1u), c.S1, var_s1); }
                mem.WriteU32(c.S0 + 0x58u, c.V0); 
                if (CpuTracking) { Sw(2, c.S0 + 0x58u, c.V0); }
                // V1 holds the record's +0x6C word until it is stored at +0x5C on either exit of
                // the pass.
                c.V1 = mem.ReadU32(c.S2 + 0x6Cu);
                if (CpuTracking) { Lw(3, c.S2 + 0x6Cu, c.V1); }
                c.V0 = 0x5u;
                if (CpuTracking) { Const(2, c.V0); }
                mem.WriteU32(c.S0 + 0x74u, c.V0); 
                if (CpuTracking) { Sw(2, c.S0 + 0x74u, c.V0); }
                c.V0 = 0x4u;
                if (CpuTracking) { Const(2, c.V0); }
                mem.WriteU32(c.S0 + 0x98u, c.V0); 
                if (CpuTracking) { Sw(2, c.S0 + 0x98u, c.V0); }
                temp_v0_2 = c.S1;
                // V0 becomes 1 while fewer than five slots are claimed, so the fifth success ends
                // the loop.
                c.V0 = (uint)((int)c.S1 < 0x5 ? 1 : 0);
                if (CpuTracking) { Slti(2, 17, (short)(0x5u), c.V0, temp_v0_2); }
                // Words +0x78, +0x7C and +0x8C through +0x94 are zeroed so no value left from an
                // earlier use of the slot survives.
                mem.WriteU32(c.S0 + 0x78u, 0u);
                if (CpuTracking) { Sw(0, c.S0 + 0x78u, 0u); }
                mem.WriteU32(c.S0 + 0x7Cu, 0u);
                if (CpuTracking) { Sw(0, c.S0 + 0x7Cu, 0u); }
                mem.WriteU32(c.S0 + 0x8Cu, 0u);
                if (CpuTracking) { Sw(0, c.S0 + 0x8Cu, 0u); }
                mem.WriteU32(c.S0 + 0x90u, 0u);
                if (CpuTracking) { Sw(0, c.S0 + 0x90u, 0u); }
                mem.WriteU32(c.S0 + 0x94u, 0u);
                if (CpuTracking) { Sw(0, c.S0 + 0x94u, 0u); }
                // The +0x5C store happens on both paths, so the fifth slot is initialised as fully
                // as the others before the break.
                if (c.V0 == 0u) 
                {
                    mem.WriteU32(c.S0 + 0x5Cu, c.V1); 
                    if (CpuTracking) { Sw(3, c.S0 + 0x5Cu, c.V1); }
                    c.V0 = 5u;
                    if (CpuTracking) { Const(2, c.V0); }
                    break;
                }
                mem.WriteU32(c.S0 + 0x5Cu, c.V1); 
                if (CpuTracking) { Sw(3, c.S0 + 0x5Cu, c.V1); }
            }
            // V0 is 5 on both exits of the loop, so this tests whether all five slots were
            // claimed.
            if (c.S1 == c.V0)
            {
                c.V0 = 1u;
                if (CpuTracking) { Const(2, c.V0); }
                // Byte +0xA is set to 1 only on full success.
                mem.WriteU8(c.S2 + 0xAu, (byte)c.V0); // u8
                if (CpuTracking) { InvalidateMem(c.S2 + 0xAu, c.V0); }
            }
            else
            {
                c.V0 = 1u;
                if (CpuTracking) { Const(2, c.V0); }
                // A0 starts at the head index stored in byte +8 of the record. This is stale if
                // the very first call failed, but then S1 is 0 and the walk is skipped.
                c.A0 = mem.ReadU8(c.S2 + 8u);
                if (CpuTracking) { Invalidate(4); }
                // Bytes +1 and +2 of the record are cleared whether or not any slots need
                // unwinding.
                mem.WriteU8(c.S2 + 1u, 0); // u8
                if (CpuTracking) { InvalidateMem(c.S2 + 1u, 0u); }
                if ((int)c.S1 <= 0)
                {
                    mem.WriteU8(c.S2 + 2u, 0); // u8
                    if (CpuTracking) { InvalidateMem(c.S2 + 2u, 0u); }
                }
                else
                {
                    mem.WriteU8(c.S2 + 2u, 0); // u8
                    if (CpuTracking) { InvalidateMem(c.S2 + 2u, 0u); }
                    // A2 is set to the table base again and A1 to the claimed marker, for the
                    // walk.
                    c.V0 = 0x80060000u;
                    if (CpuTracking) { Lui(2, c.V0); }
                    temp_v1 = c.V0;
                    c.A2 = c.V0 - 0x57B8u;
                    if (CpuTracking) { Addi(6, 2, (short)(-0x57B8), c.A2, temp_v1); }
                    c.A1 = 0xFFu;
                    if (CpuTracking) { Const(5, c.A1); }
                    // Each pass visits one claimed slot, then moves to the next through its +8
                    // link, counting S1 down.
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        temp_v0 = c.A0;
                        c.V0 = c.A0 << 1;
                        if (CpuTracking) { Sll(2, 4, 1, c.V0, temp_v0); }
                        temp_v1 = c.V0;
                        temp_v0_2 = c.A0;
                        c.V0 = temp_v1 + temp_v0_2;
                        if (CpuTracking) { Add(2, 2, 4, c.V0, temp_v1, temp_v0_2); }
                        temp_v0 = c.V0;
                        c.V1 = c.V0 << 4;
                        if (CpuTracking) { Sll(3, 2, 4, c.V1, temp_v0); }
                        temp_v0 = c.V1;
                        temp_v0_2 = c.V0;
                        c.V1 = temp_v0 - temp_v0_2;
                        if (CpuTracking) { Sub(3, 3, 2, c.V1, temp_v0, temp_v0_2); }
                        temp_v0_2 = c.V1;
                        c.V1 = c.V1 << 2;
                        if (CpuTracking) { Sll(3, 3, 2, c.V1, temp_v0_2); }
                        temp_v0_2 = c.V1;
                        temp_s0 = c.A2;
                        c.S0 = temp_v0_2 + temp_s0;
                        if (CpuTracking) { Add(16, 3, 6, c.S0, temp_v0_2, temp_s0); }
                        // The slot's byte +1 is checked for the 0xFF marker.
                        c.V0 = mem.ReadU8(c.S0 + 1u); 
                        if (CpuTracking) { Invalidate(2); }
                        // A slot without the marker stops the walk. Its byte +1 is left as is, and
                        // S1 is still decremented.
                        if (c.V0 != c.A1) 
                        {
                            var_v1 = c.S1;
                            c.S1 = c.S1 - 1u;
                            if (CpuTracking) { Addi(17, 17, (short)(-1), c.S1, var_v1); }
                            break;
                        }
                        var_v1 = c.S1;
                        c.S1 = c.S1 - 1u;
                        if (CpuTracking) { Addi(17, 17, (short)(-1), c.S1, var_v1); }
                        // The next index is read before the marker is cleared. The link at +8 is
                        // not touched.
                        c.A0 = mem.ReadU8(c.S0 + 8u); 
                        if (CpuTracking) { Invalidate(4); }
                        // When S1 reaches 0, every slot claimed by the first loop has been
                        // visited. The failed call never added a link, so the chain holds exactly
                        // S1 entries.
                        if ((int)c.S1 <= 0)
                        {
                            mem.WriteU8(c.S0 + 1u, 0); // u8
                            if (CpuTracking) { InvalidateMem(c.S0 + 1u, 0u); }
                            break;
                        }
                        mem.WriteU8(c.S0 + 1u, 0); // u8
                        if (CpuTracking) { InvalidateMem(c.S0 + 1u, 0u); }
                    }
                }
            }
            // RA and S0–S3 are reloaded from SP+0x10..0x20, and the 0x28-byte frame is popped, so
            // the caller gets its S registers back.
            c.RA = mem.ReadU32(c.SP + 0x20u);
            if (CpuTracking) { Lw(31, c.SP + 0x20u, c.RA); }
            c.S3 = mem.ReadU32(c.SP + 0x1Cu);
            if (CpuTracking) { Lw(19, c.SP + 0x1Cu, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 0x18u);
            if (CpuTracking) { Lw(18, c.SP + 0x18u, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 0x14u);
            if (CpuTracking) { Lw(17, c.SP + 0x14u, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 0x10u);
            if (CpuTracking) { Lw(16, c.SP + 0x10u, c.S0); }
            temp_v0_7 = c.SP;
            c.SP = c.SP + 0x28u;
            if (CpuTracking) { Addi(29, 29, (short)(0x28u), c.SP, temp_v0_7); }
        }
    }
}
