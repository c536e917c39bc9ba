/*
 * Advances a group of eight 180-byte table entries and then corrects them using per-slot
 * differences. The entries are picked through a list of signed halfword indices starting at A0+18,
 * with stride 8. The first loop walks the seven neighbouring pairs of that list. For each pair it
 * adds the words at +128/+132 of the second entry to its words at +120/+124, and stores the
 * difference from the first entry, divided by 64, as a word pair at A0+116+8i. The second loop and
 * the tail then subtract and add those stored pairs back into entries 1 through 7. Interrupts are
 * polled at the top of every loop pass. When Pgxp.CpuTracking is on, each register operation is
 * mirrored to PgxpCpu using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Takes the list base in A0 and returns nothing; every result lands in memory. On return
        /// T0–T5, V0, V1 and A0–A3 hold scratch values, and A0 no longer holds the base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103B2C(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory, so
            // callers must supply that implementation.
            PSMemory mem = (PSMemory)m;
            // T4 keeps the list base for the whole function, because A0 is reused as scratch
            // inside the loops.
            c.T4 = c.A0;
            // Each PGXP call gives the destination and source register numbers (12 is T4, 4 is A0)
            // and the new value, so precision tracking follows the same data flow.
            if (Pgxp.CpuTracking) { PgxpCpu.Move(12, 4, c.T4); }
            c.T3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(11, 0, c.T3); }
            // This lui/addi pair builds the table base 0x80060000 − 22456 = 0x8005A848 in T5. Each
            // index is scaled by 180 from this base.
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint __p90 = c.V0;
            c.T5 = (uint)((int)(c.V0) + (int)(short)-22456);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(13, 2, (short)-22456, c.T5, __p90); }
            uint __p91 = c.T3;
            // The slot counter T3 starts at 0, so A3 begins as byte offset 0. The bottom of the
            // loop recomputes A3 the same way for the next pass.
            c.A3 = (uint)(c.T3 << 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 11, 3, c.A3, __p91); }
            while (true)
            {
                Interrupts.Poll(c, m);
                uint __p92 = c.T4;
                uint __p93 = c.A3;
                // A3 becomes the address of slot i in the 8-byte-stride list, used for both the
                // index read and the pair write.
                c.A3 = (c.T4 + c.A3);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 12, 7, c.A3, __p92, __p93); }
                uint __p94 = c.T3;
                // T0 is i+1. It is copied into T3 only after the loads below, so T3 still indexes
                // slot i while the addresses are formed.
                c.T0 = (uint)((int)(c.T3) + (int)(short)1);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 11, (short)1, c.T0, __p94); }
                uint __p95 = c.T0;
                c.V0 = (uint)(c.T0 << 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 3, c.V0, __p95); }
                // Reads index[i] as a signed halfword. A negative index gives an address below the
                // table base.
                c.T1 = (uint)(int)(short)(mem.ReadU16((uint)(c.A3 + 18)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.A3 + 18, c.T1); }
                uint __p96 = c.T4;
                uint __p97 = c.V0;
                c.V0 = (c.T4 + c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 12, 2, c.V0, __p96, __p97); }
                uint __p98 = c.T1;
                // Multiplies index[i] by 180 without a multiply: n*2+n = 3n, then (3n<<4)−3n =
                // 45n, then <<2 = 180n. For index 2: 6, 90, 360.
                c.V1 = (uint)(c.T1 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 9, 1, c.V1, __p98); }
                uint __p99 = c.V1;
                uint __p100 = c.T1;
                c.V1 = (c.V1 + c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 9, c.V1, __p99, __p100); }
                // Reads index[i+1], the entry that this pass advances.
                c.T1 = (uint)(int)(short)(mem.ReadU16((uint)(c.V0 + 18)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.V0 + 18, c.T1); }
                uint __p101 = c.V1;
                c.V0 = (uint)(c.V1 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, __p101); }
                uint __p102 = c.V0;
                uint __p103 = c.V1;
                c.V0 = (c.V0 - c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __p102, __p103); }
                uint __p104 = c.V0;
                c.V0 = (uint)(c.V0 << 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __p104); }
                uint __p105 = c.V0;
                uint __p106 = c.T5;
                // T2 is the address of entry index[i], the reference that the difference is taken
                // against.
                c.T2 = (c.V0 + c.T5);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(10, 2, 13, c.T2, __p105, __p106); }
                uint __p107 = c.T1;
                c.V0 = (uint)(c.T1 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 9, 1, c.V0, __p107); }
                uint __p108 = c.V0;
                uint __p109 = c.T1;
                c.V0 = (c.V0 + c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 9, c.V0, __p108, __p109); }
                uint __p110 = c.V0;
                c.V1 = (uint)(c.V0 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, __p110); }
                uint __p111 = c.V1;
                uint __p112 = c.V0;
                c.V1 = (c.V1 - c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, __p111, __p112); }
                uint __p113 = c.V1;
                c.V1 = (uint)(c.V1 << 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, __p113); }
                uint __p114 = c.V1;
                uint __p115 = c.T5;
                // V1 is the address of entry index[i+1], computed with the same 180-byte scaling.
                c.V1 = (c.V1 + c.T5);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 13, c.V1, __p114, __p115); }
                // The four loads fetch the pair at +120/+124 and the pair at +128/+132 of entry
                // index[i+1]. Each word at +120/+124 is then increased by its partner 8 bytes
                // further on.
                c.V0 = (uint)(mem.ReadU32((uint)(c.V1 + 120)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 120, c.V0); }
                c.A1 = (uint)(mem.ReadU32((uint)(c.V1 + 128)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 128, c.A1); }
                c.A0 = (uint)(mem.ReadU32((uint)(c.V1 + 124)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 124, c.A0); }
                c.A2 = (uint)(mem.ReadU32((uint)(c.V1 + 132)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 + 132, c.A2); }
                uint __p116 = c.V0;
                uint __p117 = c.A1;
                c.V0 = (c.V0 + c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, __p116, __p117); }
                uint __p118 = c.A0;
                uint __p119 = c.A2;
                c.A0 = (c.A0 + c.A2);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 6, c.A0, __p118, __p119); }
                uint __p120 = c.T3;
                // A1 is set to i*8 before T3 moves on, so it still addresses slot i when it later
                // becomes i*8|4.
                c.A1 = (uint)(c.T3 << 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 11, 3, c.A1, __p120); }
                c.T3 = c.T0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(11, 8, c.T3); }
                // The advanced pair is written back before entry index[i] is read. If index[i]
                // equals index[i+1], the read sees the new value and both stored differences are
                // 0.
                mem.WriteU32((uint)(c.V1 + 120), (uint)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 120, c.V0); }
                mem.WriteU32((uint)(c.V1 + 124), (uint)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1 + 124, c.A0); }
                c.A0 = (uint)(mem.ReadU32((uint)(c.T2 + 120)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T2 + 120, c.A0); }
                uint __p122 = c.A1;
                // OR with 4 selects the second word of slot i's pair (i*8+4). It is equivalent to
                // adding 4 because i*8 has its low three bits clear.
                c.A1 = (uint)(c.A1 | 0x4);
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, 4, c.A1, __p122); }
                uint __p123 = c.V0;
                uint __p124 = c.A0;
                c.V0 = (c.V0 - c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, __p123, __p124); }
                uint __p125 = c.V0;
                // The signed shift by 6 divides by 64, rounding toward negative infinity: 130
                // gives 2 and −1 gives −1. The subtraction wraps silently on overflow.
                c.V0 = (uint)(((int)c.V0 >> 6));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 6, c.V0, __p125); }
                // Stores the first difference at A0+116+8i.
                mem.WriteU32((uint)(c.A3 + 116), (uint)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 116, c.V0); }
                // Re-reads +124 of entry index[i+1], which is the value just stored, and takes its
                // difference against entry index[i] in the same way.
                c.V0 = (uint)(mem.ReadU32((uint)(c.V1 + 124)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 124, c.V0); }
                c.V1 = (uint)(mem.ReadU32((uint)(c.T2 + 124)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T2 + 124, c.V1); }
                uint __p126 = c.T4;
                uint __p127 = c.A1;
                c.A1 = (c.T4 + c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 12, 5, c.A1, __p126, __p127); }
                uint __p128 = c.V0;
                uint __p129 = c.V1;
                c.V0 = (c.V0 - c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __p128, __p129); }
                uint __p130 = c.V0;
                c.V0 = (uint)(((int)c.V0 >> 6));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 6, c.V0, __p130); }
                // Stores the second difference at A0+120+8i, completing pair i.
                mem.WriteU32((uint)(c.A1 + 116), (uint)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 116, c.V0); }
                uint __p131 = c.T3;
                // The loop runs for i = 0 through 6, which is seven passes, filling pairs 0 to 6.
                // It exits after T3 reaches 7.
                c.V0 = (uint)(((int)c.T3 < (int)((short)7)) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 11, (short)7, c.V0, __p131); }
                if (c.V0 == 0 ) break;
                uint __p132 = c.T3;
                c.A3 = (uint)(c.T3 << 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 11, 3, c.A3, __p132); }
            }
            uint __p133 = c.T3;
            c.A3 = (uint)(c.T3 << 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 11, 3, c.A3, __p133); }
            // The second phase restarts the counter at 0 and keeps the table base in A3 instead of
            // T5.
            c.T3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(11, 0, c.T3); }
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint __p134 = c.V0;
            c.A3 = (uint)((int)(c.V0) + (int)(short)-22456);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 2, (short)-22456, c.A3, __p134); }
            while (true)
            {
                Interrupts.Poll(c, m);
                uint __p135 = c.T3;
                // A2 is i+1. Each pass of this loop updates entry index[i+1], so entries index[1]
                // through index[6] are touched.
                c.A2 = (uint)((int)(c.T3) + (int)(short)1);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 11, (short)1, c.A2, __p135); }
                uint __p136 = c.A2;
                c.A1 = (uint)(c.A2 << 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 6, 3, c.A1, __p136); }
                uint __p137 = c.T4;
                uint __p138 = c.A1;
                c.A1 = (c.T4 + c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 12, 5, c.A1, __p137, __p138); }
                // Reads index[i+1] again. Pass 1 advanced these same entries, so this pass works
                // on their updated words.
                c.T1 = (uint)(int)(short)(mem.ReadU16((uint)(c.A1 + 18)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.A1 + 18, c.T1); }
                uint __p139 = c.T1;
                c.V1 = (uint)(c.T1 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 9, 1, c.V1, __p139); }
                uint __p140 = c.V1;
                uint __p141 = c.T1;
                c.V1 = (c.V1 + c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 9, c.V1, __p140, __p141); }
                uint __p142 = c.V1;
                c.V0 = (uint)(c.V1 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, __p142); }
                uint __p143 = c.V0;
                uint __p144 = c.V1;
                c.V0 = (c.V0 - c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __p143, __p144); }
                uint __p145 = c.V0;
                c.V0 = (uint)(c.V0 << 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __p145); }
                uint __p146 = c.V0;
                uint __p147 = c.A3;
                // T2 is the address of entry index[i+1], scaled by 180 as before.
                c.T2 = (c.V0 + c.A3);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(10, 2, 7, c.T2, __p146, __p147); }
                uint __p148 = c.T3;
                c.V0 = (uint)(c.T3 << 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 11, 3, c.V0, __p148); }
                uint __p149 = c.T4;
                uint __p150 = c.V0;
                c.V0 = (c.T4 + c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 12, 2, c.V0, __p149, __p150); }
                uint __p151 = c.T3;
                // V1 becomes i*8|4, the second-word offset of pair i. T3 moves to i+1 here, so the
                // later shifts of T3 address pair i+1.
                c.V1 = (uint)(c.T3 << 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 11, 3, c.V1, __p151); }
                c.T3 = c.A2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(11, 6, c.T3); }
                uint __p153 = c.V1;
                c.V1 = (uint)(c.V1 | 0x4);
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 4, c.V1, __p153); }
                // Computes the new +120 word as entry value − pair i first word + pair i+1 first
                // word. The subtraction is done before pair i+1 is loaded.
                c.A0 = (uint)(mem.ReadU32((uint)(c.T2 + 120)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T2 + 120, c.A0); }
                uint __address1 = (uint)(c.V0 + 116);
                c.V0 = (uint)(mem.ReadU32(__address1));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __address1, c.V0); }
                uint __p154 = c.T4;
                uint __p155 = c.V1;
                c.V1 = (c.T4 + c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 12, 3, c.V1, __p154, __p155); }
                uint __p156 = c.A0;
                uint __p157 = c.V0;
                c.A0 = (c.A0 - c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, __p156, __p157); }
                c.V0 = (uint)(mem.ReadU32((uint)(c.A1 + 116)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 116, c.V0); }
                c.A1 = (uint)(mem.ReadU32((uint)(c.V1 + 116)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 116, c.A1); }
                // The +124 word follows the same rule using the second words of pairs i and i+1.
                c.V1 = (uint)(mem.ReadU32((uint)(c.T2 + 124)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T2 + 124, c.V1); }
                uint __p158 = c.A0;
                uint __p159 = c.V0;
                c.A0 = (c.A0 + c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, __p158, __p159); }
                uint __p160 = c.T3;
                c.V0 = (uint)(c.T3 << 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 11, 3, c.V0, __p160); }
                uint __p161 = c.V0;
                c.V0 = (uint)(c.V0 | 0x4);
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 4, c.V0, __p161); }
                uint __p162 = c.T4;
                uint __p163 = c.V0;
                c.V0 = (c.T4 + c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 12, 2, c.V0, __p162, __p163); }
                // The +120 store happens on every pass, before the bound check.
                mem.WriteU32((uint)(c.T2 + 120), (uint)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.T2 + 120, c.A0); }
                uint __address2 = (uint)(c.V0 + 116);
                c.V0 = (uint)(mem.ReadU32(__address2));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __address2, c.V0); }
                uint __p164 = c.V1;
                uint __p165 = c.A1;
                c.V1 = (c.V1 - c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 5, c.V1, __p164, __p165); }
                uint __p166 = c.V1;
                uint __p167 = c.V0;
                c.V1 = (c.V1 + c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __p166, __p167); }
                uint __p168 = c.T3;
                // The bound 6 gives six passes, i = 0 to 5. The break comes before the +124 store,
                // so the last pass's store is made after the loop.
                c.V0 = (uint)(((int)c.T3 < (int)((short)6)) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 11, (short)6, c.V0, __p168); }
                if (c.V0 == 0 ) break;
                // Writes the +124 result for passes that continue. Keeping it after the check lets
                // the exit path share the store that follows the loop.
                mem.WriteU32((uint)(c.T2 + 124), (uint)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.T2 + 124, c.V1); }
            }
            // Completes the +124 write for the final pass (i = 5) with T2 and V1 still holding
            // that pass's address and value. As a result, every pass writes +124 exactly once.
            mem.WriteU32((uint)(c.T2 + 124), (uint)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.T2 + 124, c.V1); }
            uint __p169 = c.T3;
            // T3 is 6 here, so A0 is 7 and the tail handles entry index[7] on its own.
            c.A0 = (uint)((int)(c.T3) + (int)(short)1);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 11, (short)1, c.A0, __p169); }
            uint __p170 = c.A0;
            c.A1 = (uint)(c.A0 << 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 4, 3, c.A1, __p170); }
            uint __p171 = c.T4;
            uint __p172 = c.A1;
            c.A1 = (c.T4 + c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 12, 5, c.A1, __p171, __p172); }
            uint __p173 = c.A0;
            // A0 becomes 7*8|4 = 60, the offset of pair 7's second word. Pair 7's first word is
            // read through A1.
            c.A0 = (uint)(c.A0 << 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 3, c.A0, __p173); }
            c.T1 = (uint)(int)(short)(mem.ReadU16((uint)(c.A1 + 18)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.A1 + 18, c.T1); }
            uint __p174 = c.A0;
            c.A0 = (uint)(c.A0 | 0x4);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 4, c.A0, __p174); }
            uint __p175 = c.T1;
            c.V0 = (uint)(c.T1 << 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 9, 1, c.V0, __p175); }
            uint __p176 = c.V0;
            uint __p177 = c.T1;
            c.V0 = (c.V0 + c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 9, c.V0, __p176, __p177); }
            uint __p178 = c.V0;
            c.V1 = (uint)(c.V0 << 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, __p178); }
            uint __p179 = c.V1;
            uint __p180 = c.V0;
            c.V1 = (c.V1 - c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, __p179, __p180); }
            uint __p181 = c.V1;
            c.V1 = (uint)(c.V1 << 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, __p181); }
            // The table base is rebuilt in V0 to compute entry index[7]'s address, using the same
            // 180-byte scaling.
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint __p182 = c.V0;
            c.V0 = (uint)((int)(c.V0) + (int)(short)-22456);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-22456, c.V0, __p182); }
            uint __p183 = c.V1;
            uint __p184 = c.V0;
            c.T2 = (c.V1 + c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(10, 3, 2, c.T2, __p183, __p184); }
            // Entry index[7] only has pair 7's first word (A0+172) subtracted from its +120 word.
            // No following pair is added.
            c.V0 = (uint)(mem.ReadU32((uint)(c.T2 + 120)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T2 + 120, c.V0); }
            c.V1 = (uint)(mem.ReadU32((uint)(c.A1 + 116)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1 + 116, c.V1); }
            uint __p185 = c.T4;
            uint __p186 = c.A0;
            c.A0 = (c.T4 + c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 12, 4, c.A0, __p185, __p186); }
            uint __p187 = c.V0;
            uint __p188 = c.V1;
            c.V0 = (c.V0 - c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __p187, __p188); }
            mem.WriteU32((uint)(c.T2 + 120), (uint)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T2 + 120, c.V0); }
            // The +124 word likewise loses pair 7's second word (A0+176). Neither loop above
            // writes pair 7, so these two words come from whatever memory held on entry.
            c.V0 = (uint)(mem.ReadU32((uint)(c.T2 + 124)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T2 + 124, c.V0); }
            c.V1 = (uint)(mem.ReadU32((uint)(c.A0 + 116)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 116, c.V1); }
            uint __p189 = c.V0;
            uint __p190 = c.V1;
            c.V0 = (c.V0 - c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __p189, __p190); }
            mem.WriteU32((uint)(c.T2 + 124), (uint)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T2 + 124, c.V0); }
        }
    }
}
