/*
 * Builds and animates an image in memory, uploads it with LoadImage, and then queues one sprite
 * with GsSortFastSprite. While the word at 2148663296 - 30792 is zero, a one-time setup runs and
 * then sets that word to 1. The setup decodes 56 8-byte entries into 32×32 halfword blocks, lays
 * those blocks out from x 448, y 256, loads a 256×256 image twice through func_800429F8, and
 * primes 8192 three-byte records. On each call where the low two bits of the word at 2147876864 -
 * 27912 are clear, a jump table picks a slice of 1024 of those records to update, and the 256×256
 * image is re-uploaded. Every CPU step is mirrored to PgxpCpu when Pgxp.CpuTracking is set, and
 * every loop polls interrupts at its top.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// On entry c holds the register state and A0 holds a pointer that is later passed on as A1
        /// to GsSortFastSprite. Every saved register is restored and SP is returned to its entry
        /// value before the normal exit. The default jump-table path instead returns straight after
        /// Dispatcher.Call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101240(CpuContext c, IMemory m)
        {
            // Every load and store below goes through this PSMemory view. PGXP calls that follow a
            // byte load use Invalidate, while word and halfword loads record their address.
            var e = (PSMemory)m;
            // This and the next line load a pointer from the word at 2148663296 - 26012. S3 later
            // receives the word stored 8 bytes into that object.
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148663296u);
            {var _address=c.V0 - 26012u;c.V0 = e.ReadU32(_address); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _address, c.V0);}
            // The 656-byte frame is laid out as follows: a 4-halfword rectangle at SP+16, a
            // 512-byte pixel buffer at SP+24..535, a 16-halfword table at SP+536..567, a record
            // from SP+568, a saved end index at SP+608, and saved registers at SP+616..652.
            uint _sp0=c.SP; c.SP = c.SP- 656u; if(Pgxp.CpuTracking){PgxpCpu.Addi(29,29,unchecked((short)(-656)),c.SP,_sp0);}
            // RA, FP and S0–S7 are all overwritten below, so they are saved here and read back in
            // the same slots just before SP is restored.
            e.WriteU32(c.SP + 652u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 652u, c.RA);
            e.WriteU32(c.SP + 648u, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 648u, c.FP);
            e.WriteU32(c.SP + 644u, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 644u, c.S7);
            e.WriteU32(c.SP + 640u, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 640u, c.S6);
            e.WriteU32(c.SP + 636u, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 636u, c.S5);
            e.WriteU32(c.SP + 632u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 632u, c.S4);
            e.WriteU32(c.SP + 628u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 628u, c.S3);
            e.WriteU32(c.SP + 624u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 624u, c.S2);
            e.WriteU32(c.SP + 620u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 620u, c.S1);
            e.WriteU32(c.SP + 616u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 616u, c.S0);
            // A0 is stored in the caller's argument slot because A0 is reused for every call
            // below. It is read back into A1 right before GsSortFastSprite.
            e.WriteU32(c.SP + 656u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 656u, c.A0);
            // S3 becomes the base pointer for the entry rows that the setup loops walk.
            c.S3 = e.ReadU32(c.V0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V0 + 8u, c.S3);
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148663296u);
            {var _address=c.V0 - 30792u;c.V0 = e.ReadU32(_address); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _address, c.V0);}
            // A nonzero flag word means setup has already run, so the whole else block is skipped.
            // The setup block writes 1 to this same word once it finishes.
            if (c.V0 != 0)
            {
                c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
            }
            else
            {
                c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
                c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
                // S4 is the output buffer that receives each decoded 32×32 block before upload.
                // After setup it also serves as the source of values that the animation loop
                // copies back.
                c.S4 = e.ReadU32(c.V0 - 28068u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.V0 - 28068u, c.S4);
                uint _191_0=c.S3; c.S3 = c.S3+ 1024u; if(Pgxp.CpuTracking){PgxpCpu.Addi(19,19,unchecked((short)1024),c.S3,_191_0);}
                // S7 counts rows 0..6, S6 points at the pixel buffer and S1 points at the 16-entry
                // table. The buffer and table pointers stay fixed for the whole setup.
                c.S7 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
                uint _193_0=c.SP; c.S6 = c.SP+ 24u; if(Pgxp.CpuTracking){PgxpCpu.Addi(22,29,unchecked((short)24),c.S6,_193_0);}
                uint _194_0=c.SP; c.S1 = c.SP+ 536u; if(Pgxp.CpuTracking){PgxpCpu.Addi(17,29,unchecked((short)536),c.S1,_194_0);}
                while (true)
                {
                    // Each loop polls interrupts at its top, so long loops still let pending
                    // interrupts be serviced.
                    RecompOne.Runtime.Interrupts.Poll(c, m); // +asm safepoint
                    // S5 counts the 8 entries in the row. S0 sits 4 bytes into the current entry,
                    // so S0-3, S0-2, S0 and S0+2 address entry bytes 1, 2, 4 and 6, while S3
                    // addresses byte 0.
                    c.S5 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                    uint _196_0=c.S3; c.S0 = c.S3+ 4u; if(Pgxp.CpuTracking){PgxpCpu.Addi(16,19,unchecked((short)4),c.S0,_196_0);}
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m); // +asm safepoint
                        {uint _t=c.SP; c.A0 = c.SP+ 16u; if(Pgxp.CpuTracking){PgxpCpu.Addi(4,29,unchecked((short)16),c.A0,_t);}}
                        {uint _t=c.SP; c.A1 = c.SP+ 24u; if(Pgxp.CpuTracking){PgxpCpu.Addi(5,29,unchecked((short)24),c.A1,_t);}}
                        // The first rectangle is 8 wide and 32 high. At 8×32 halfwords it covers
                        // exactly 512 bytes, which fills SP+24..535 up to the table at SP+536.
                        c.V0 = 8u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, 8u);
                        c.V1 = e.ReadU16(c.S0 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 2u, c.V1);
                        c.A2 = e.ReadU8(c.S3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                        c.A3 = e.ReadU8(c.S0 - 3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                        c.T2 = 32u; if (Pgxp.CpuTracking) PgxpCpu.Const(10, 32u);
                        e.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                        e.WriteU16(c.SP + 22u, (ushort)c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.SP + 22u, c.T2);
                        {var _d=c.V1;c.V0 = (uint)((int)c.V1 & 15u); if(Pgxp.CpuTracking){PgxpCpu.Andi(2,3,15,c.V0,_d);}}{var _d=c.V0;c.V0 = c.V0 << 6; if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,6,c.V0,_d);}}{var _d=c.A2;c.A2 = c.A2 >> 2; if(Pgxp.CpuTracking){PgxpCpu.Srl(6,6,2,c.A2,_d);}}{var _a=c.V0;var _b=c.A2;c.V0 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(2,2,6,c.V0,_a,_b);}}{var _d=c.V1;c.V1 = c.V1 >> 4; if(Pgxp.CpuTracking){PgxpCpu.Srl(3,3,4,c.V1,_d);}}{var _d=c.V1;c.V1 = c.V1 << 8; if(Pgxp.CpuTracking){PgxpCpu.Sll(3,3,8,c.V1,_d);}}{var _a=c.V1;var _b=c.A3;c.V1 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(3,3,7,c.V1,_a,_b);}}
                        // x = ((entry halfword 6 & 15) << 6) + (byte 0 >> 2) and y = ((halfword 6
                        // >> 4) << 8) + byte 1. For example, halfword 6 = 21 with byte 0 = 40 and
                        // byte 1 = 16 gives x = 5·64 + 10 = 330 and y = 1·256 + 16 = 272.
                        e.WriteU16(c.SP + 16u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16u, c.V0);
                        e.WriteU16(c.SP + 18u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 18u, c.V1);
                        // Each call is preceded by loading RA with a fixed return address, the
                        // same value the jal would have left there.
                        c.RA = 2148537084u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148537084u);
                        // func_800429F8 receives the rectangle at SP+16 in A0 and the pixel buffer
                        // at SP+24 in A1.
                        CastlevaniaChronicles_main.func_800429F8(c, m);
                        {uint _t=c.SP; c.A0 = c.SP+ 16u; if(Pgxp.CpuTracking){PgxpCpu.Addi(4,29,unchecked((short)16),c.A0,_t);}}
                        // The second rectangle comes from entry halfword 2: x = (h & 63) << 4 and
                        // y = h >> 6, with width 16 and height 1. For example, h = 4165 gives x =
                        // 80 and y = 65.
                        c.V0 = e.ReadU16(c.S0 - 2u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 - 2u, c.V0);
                        {uint _t=c.SP; c.A1 = c.SP+ 536u; if(Pgxp.CpuTracking){PgxpCpu.Addi(5,29,unchecked((short)536),c.A1,_t);}}
                        {var _d=c.V0;c.V0 = (uint)((int)c.V0 & 63u); if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,63,c.V0,_d);}}{var _d=c.V0;c.V0 = c.V0 << 4; if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,4,c.V0,_d);}}
                        e.WriteU16(c.SP + 16u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16u, c.V0);
                        c.V1 = e.ReadU16(c.S0 - 2u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 - 2u, c.V1);
                        c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, 16u);
                        e.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, 1u);
                        e.WriteU16(c.SP + 22u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                        {var _d=c.V1;c.V1 = c.V1 >> 6; if(Pgxp.CpuTracking){PgxpCpu.Srl(3,3,6,c.V1,_d);}}
                        e.WriteU16(c.SP + 18u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 18u, c.V1);
                        c.RA = 2148537140u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148537140u);
                        // This call uses A1 = SP+536, so its 16 halfwords fill the 32-byte table
                        // that the nibble lookups index.
                        CastlevaniaChronicles_main.func_800429F8(c, m);
                        c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.RA = 2148537148u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148537148u);
                        // DrawSync is called with A0 = 0 after both func_800429F8 calls and before
                        // the buffer and table are read below.
                        CastlevaniaChronicles_main.DrawSync(c, m);
                        // A2 is the row index 0..31. A3 starts at 15 and gains 16 per row, so it
                        // always equals row·16 + 15, the last source byte of the row.
                        c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        c.A3 = 15u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, 15u);
                        while (true)
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m); // +asm safepoint
                            // S2 is the column index 0..15. T1 = row·16 is the first source byte
                            // of the row, T0 = row·16 + 15 is its last, and A1 = row·32 gives the
                            // halfword index of the row's first output pair.
                            c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                            {var _d=c.A2;c.T1 = c.A2 << 4; if(Pgxp.CpuTracking){PgxpCpu.Sll(9,6,4,c.T1,_d);}}c.T0 = c.A3; if(Pgxp.CpuTracking){PgxpCpu.Move(8,7,c.T0);}{var _d=c.A2;c.A1 = c.A2 << 5; if(Pgxp.CpuTracking){PgxpCpu.Sll(5,6,5,c.A1,_d);}}
                            while (true)
                            {
                                RecompOne.Runtime.Interrupts.Poll(c, m); // +asm safepoint
                                // Bit 1 of entry halfword 4 selects the branch. V1 = T0 - S2 is
                                // computed beforehand so the set-bit branch reads the row's bytes
                                // from last to first.
                                c.V0 = e.ReadU16(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                                {var _d=c.V0;c.V0 = (uint)((int)c.V0 & 2u); if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,2,c.V0,_d);}}
                                {var _a=c.T0;var _b=c.S2;c.V1 = (uint)((int)_a - (int)_b); if(Pgxp.CpuTracking){PgxpCpu.Sub(3,8,18,c.V1,_a,_b);}}
                                // With the bit set, the source byte is row·16 + 15 - column, and
                                // its high nibble is looked up first. Otherwise the source byte is
                                // row·16 + column, and its low nibble is looked up first. Either
                                // way the table value sits at SP+536 + nibble·2.
                                if (c.V0 != 0)
                                {
                                    {var _a=c.S6;var _b=c.V1;c.V1 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(3,22,3,c.V1,_a,_b);}}c.V0 = e.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    {var _d=c.A1;c.A0 = c.A1 << 1; if(Pgxp.CpuTracking){PgxpCpu.Sll(4,5,1,c.A0,_d);}}{var _d=c.V0;c.V0 = c.V0 >> 4; if(Pgxp.CpuTracking){PgxpCpu.Srl(2,2,4,c.V0,_d);}}{var _d=c.V0;c.V0 = c.V0 << 1; if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,1,c.V0,_d);}}
                                    {var _a=c.S1;var _b=c.V0;c.V0 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(2,17,2,c.V0,_a,_b);}}{var _address=c.V0;c.V0 = e.ReadU16(_address); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, _address, c.V0);}
                                    {var _a=c.A0;var _b=c.S4;c.A0 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(4,4,20,c.A0,_a,_b);}}
                                    // The destination is S4 + A1·2 = S4 + row·64 + column·4. For
                                    // example, row 1, column 2 writes to S4+72 and S4+74.
                                    e.WriteU16(c.A0, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
                                    // The same source byte is reread, and its other nibble is kept
                                    // for the second halfword written after the branch.
                                    c.V0 = e.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    {var _d=c.V0;c.V0 = (uint)((int)c.V0 & 15u); if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,15,c.V0,_d);}}
                                }
                                else
                                {
                                    {var _a=c.S2;var _b=c.T1;c.V1 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(3,18,9,c.V1,_a,_b);}}
                                    {var _a=c.S6;var _b=c.V1;c.V1 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(3,22,3,c.V1,_a,_b);}}c.V0 = e.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    {var _d=c.A1;c.A0 = c.A1 << 1; if(Pgxp.CpuTracking){PgxpCpu.Sll(4,5,1,c.A0,_d);}}{var _d=c.V0;c.V0 = (uint)((int)c.V0 & 15u); if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,15,c.V0,_d);}}{var _d=c.V0;c.V0 = c.V0 << 1; if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,1,c.V0,_d);}}
                                    {var _a=c.S1;var _b=c.V0;c.V0 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(2,17,2,c.V0,_a,_b);}}{var _address=c.V0;c.V0 = e.ReadU16(_address); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, _address, c.V0);}
                                    {var _a=c.A0;var _b=c.S4;c.A0 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(4,4,20,c.A0,_a,_b);}}
                                    // In this branch the low nibble comes first. The byte's high
                                    // nibble, taken next, supplies the second halfword.
                                    e.WriteU16(c.A0, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
                                    c.V0 = e.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    {var _d=c.V0;c.V0 = c.V0 >> 4; if(Pgxp.CpuTracking){PgxpCpu.Srl(2,2,4,c.V0,_d);}}
                                }
                                {var _d=c.V0;c.V0 = c.V0 << 1; if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,1,c.V0,_d);}}{var _a=c.S1;var _b=c.V0;c.V0 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(2,17,2,c.V0,_a,_b);}}{var _address=c.V0;c.V0 = e.ReadU16(_address); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, _address, c.V0);}
                                // Each source byte therefore yields two halfwords, so 16 bytes
                                // produce a 32-halfword output row.
                                e.WriteU16(c.A0 + 2u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 2u, c.V0);
                                {var _d=c.S2;c.S2 = c.S2+ 1u; if(Pgxp.CpuTracking){PgxpCpu.Addi(18,18,unchecked((short)1),c.S2,_d);}}c.V0 = (uint)((int)c.S2 < 16 ? 1 : 0); if(Pgxp.CpuTracking){PgxpCpu.Slti(2,18,unchecked((short)16),c.V0,c.S2);}
                                {var _d=c.A1;c.A1 = c.A1+ 2u; if(Pgxp.CpuTracking){PgxpCpu.Addi(5,5,unchecked((short)2),c.A1,_d);}}
                                // The loop stops after 16 columns, since Slti clears V0 once S2
                                // reaches 16.
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                            }
                            {var _d=c.A2;c.A2 = c.A2+ 1u; if(Pgxp.CpuTracking){PgxpCpu.Addi(6,6,unchecked((short)1),c.A2,_d);}}c.V0 = (uint)((int)c.A2 < 32 ? 1 : 0); if(Pgxp.CpuTracking){PgxpCpu.Slti(2,6,unchecked((short)32),c.V0,c.A2);}
                            {var _d=c.A3;c.A3 = c.A3+ 16u; if(Pgxp.CpuTracking){PgxpCpu.Addi(7,7,unchecked((short)16),c.A3,_d);}}
                            // After 32 rows, S4 holds 32×32 halfwords, that is 2048 bytes.
                            if (c.V0 == 0)
                            {
                                break;
                            }
                        }
                        {uint _t=c.SP; c.A0 = c.SP+ 16u; if(Pgxp.CpuTracking){PgxpCpu.Addi(4,29,unchecked((short)16),c.A0,_t);}}
                        // The block is loaded from S4 at x = S5·32 + 448 and y = S7·32 + 256, with
                        // size 32×32. For example, S5 = 3 and S7 = 2 place it at (544, 320).
                        c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        {var _d=c.S5;c.V0 = c.S5 << 5; if(Pgxp.CpuTracking){PgxpCpu.Sll(2,21,5,c.V0,_d);}}{var _d=c.V0;c.V0 = c.V0+ 448u; if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)448),c.V0,_d);}}
                        e.WriteU16(c.SP + 16u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16u, c.V0);
                        {var _d=c.S7;c.V0 = c.S7 << 5; if(Pgxp.CpuTracking){PgxpCpu.Sll(2,23,5,c.V0,_d);}}{var _d=c.V0;c.V0 = c.V0+ 256u; if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)256),c.V0,_d);}}
                        c.T2 = 32u; if (Pgxp.CpuTracking) PgxpCpu.Const(10, 32u);
                        e.WriteU16(c.SP + 18u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18u, c.V0);
                        e.WriteU16(c.SP + 20u, (ushort)c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.SP + 20u, c.T2);
                        e.WriteU16(c.SP + 22u, (ushort)c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.SP + 22u, c.T2);
                        c.RA = 2148537392u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148537392u);
                        // LoadImage receives the rectangle in A0 and S4 in A1.
                        CastlevaniaChronicles_main.LoadImage(c, m);
                        c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.RA = 2148537400u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148537400u);
                        // DrawSync(0) runs again before the next entry overwrites S4.
                        CastlevaniaChronicles_main.DrawSync(c, m);
                        {var _d=c.S0;c.S0 = c.S0+ 8u; if(Pgxp.CpuTracking){PgxpCpu.Addi(16,16,unchecked((short)8),c.S0,_d);}}
                        {var _d=c.S5;c.S5 = c.S5+ 1u; if(Pgxp.CpuTracking){PgxpCpu.Addi(21,21,unchecked((short)1),c.S5,_d);}}c.V0 = (uint)((int)c.S5 < 8 ? 1 : 0); if(Pgxp.CpuTracking){PgxpCpu.Slti(2,21,unchecked((short)8),c.V0,c.S5);}
                        {var _d=c.S3;c.S3 = c.S3+ 8u; if(Pgxp.CpuTracking){PgxpCpu.Addi(19,19,unchecked((short)8),c.S3,_d);}}
                        // Eight entries per row are handled. S0 and S3 both step by 8, keeping S0
                        // exactly 4 bytes past S3.
                        if (c.V0 == 0)
                        {
                            break;
                        }
                    }
                    {var _d=c.S7;c.S7 = c.S7+ 1u; if(Pgxp.CpuTracking){PgxpCpu.Addi(23,23,unchecked((short)1),c.S7,_d);}}c.V0 = (uint)((int)c.S7 < 7 ? 1 : 0); if(Pgxp.CpuTracking){PgxpCpu.Slti(2,23,unchecked((short)7),c.V0,c.S7);}
                    {var _d=c.S3;c.S3 = c.S3+ 960u; if(Pgxp.CpuTracking){PgxpCpu.Addi(19,19,unchecked((short)960),c.S3,_d);}}
                    // Seven rows are handled, 56 entries in all. The 960 added here combines with
                    // the 8·8 already stepped to move 1024 bytes to the next row.
                    if (c.V0 == 0)
                    {
                        break;
                    }
                }
                // Both func_800429F8 calls below use the rectangle (448, 256, 256, 256). The
                // second call reloads A0 but does not rewrite the halfwords at SP+16.
                uint _461_0=c.SP; c.A0 = c.SP+ 16u; if(Pgxp.CpuTracking){PgxpCpu.Addi(4,29,unchecked((short)16),c.A0,_461_0);}
                // S3 points at the first of the three-byte records, and S2 = 8191 counts them
                // down.
                c.S3 = 2148859904u; if (Pgxp.CpuTracking) PgxpCpu.Lui(19, 2148859904u);
                c.S2 = 8191u; if (Pgxp.CpuTracking) PgxpCpu.Const(18, 8191u);
                c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
                // A1 is reloaded from the same word that filled S4 at the start of setup.
                c.A1 = e.ReadU32(c.V0 - 28068u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28068u, c.A1);
                c.V0 = 448u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, 448u);
                e.WriteU16(c.SP + 16u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16u, c.V0);
                c.V0 = 256u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, 256u);
                e.WriteU16(c.SP + 18u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18u, c.V0);
                e.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                e.WriteU16(c.SP + 22u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                c.RA = 2148537484u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148537484u);
                // The first call passes the S4 buffer with the 256×256 rectangle.
                CastlevaniaChronicles_main.func_800429F8(c, m);
                {uint _t=c.SP; c.A0 = c.SP+ 16u; if(Pgxp.CpuTracking){PgxpCpu.Addi(4,29,unchecked((short)16),c.A0,_t);}}
                c.A1 = 2148728832u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, 2148728832u);
                c.RA = 2148537496u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148537496u);
                // The second call passes the buffer at 2148728832. The animation loop reads and
                // writes that buffer, and the final LoadImage uploads it.
                CastlevaniaChronicles_main.func_800429F8(c, m);
                c.A0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, 1u);
                c.V1 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 2148663296u);
                c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, 1u);
                // Setting the flag to 1 means later calls skip the whole setup block.
                e.WriteU32(c.V1 - 30792u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 30792u, c.V0);
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m); // +asm safepoint
                    // The first byte of each record is set to 1. The loop runs with S2 = 8191 down
                    // to 0, which is 8192 records 3 bytes apart, and exits once S2 goes negative.
                    e.WriteU8(c.S3, (byte)c.A0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3, c.A0);
                    {var _d=c.S2;c.S2 = c.S2- 1u; if(Pgxp.CpuTracking){PgxpCpu.Addi(18,18,unchecked((short)(-1)),c.S2,_d);}}
                    {var _d=c.S3;c.S3 = c.S3+ 3u; if(Pgxp.CpuTracking){PgxpCpu.Addi(19,19,unchecked((short)3),c.S3,_d);}}
                    if ((int)c.S2 < 0)
                    {
                        break;
                    }
                }
                c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
            }
            // If either of the low two bits of this word is set, the record update and upload are
            // skipped, and only the sprite is queued.
            c.V1 = e.ReadU32(c.V0 - 27912u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 27912u, c.V1);
            {var _d=c.V1;c.V0 = (uint)((int)c.V1 & 3u); if(Pgxp.CpuTracking){PgxpCpu.Andi(2,3,3,c.V0,_d);}}
            if (c.V0 != 0)
            {
                c.V0 = 33554432u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 33554432u);
            }
            else
            {
                // Only the low five bits of the word are kept. Values 0..28 index the jump table.
                c.V0 = 33554432u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 33554432u);
                {var _d=c.V1;c.V1 = (uint)((int)c.V1 & 31u); if(Pgxp.CpuTracking){PgxpCpu.Andi(3,3,31,c.V1,_d);}}{var _d=c.V1;c.V0 = (uint)(c.V1 < 29u ? 1 : 0); if(Pgxp.CpuTracking){PgxpCpu.Sltiu(2,3,29,c.V0,_d);}}
                if (c.V0 == 0)
                {
                    c.V0 = 2148532224u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148532224u);
                }
                else
                {
                    // The table entry is read from 2148532224 + 4 + index·4, and its value is
                    // matched against the case labels.
                    c.V0 = 2148532224u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148532224u);
                    {var _d=c.V0;c.V0 = (uint)((int)c.V0 + 4); if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,4,c.V0,_d);}}{var _d=c.V1;c.V1 = c.V1 << 2; if(Pgxp.CpuTracking){PgxpCpu.Sll(3,3,2,c.V1,_d);}}{var _a=c.V1;var _b=c.V0;c.V1 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(3,3,2,c.V1,_a,_b);}}
                    c.V0 = e.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    // The first eight targets select record slice k: FP = k·1024 is the first
                    // record and T2 = (k+1)·1024 is the end. For example, the third label gives
                    // records 2048..3071.
                    switch (c.V0)
                    {
                        case 2148537596u:
                            c.FP = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
                            c.T2 = 1024u; if (Pgxp.CpuTracking) PgxpCpu.Const(10, 1024u);
                            break;
                        case 2148537608u:
                            c.FP = 1024u; if (Pgxp.CpuTracking) PgxpCpu.Const(30, 1024u);
                            c.T2 = 2048u; if (Pgxp.CpuTracking) PgxpCpu.Const(10, 2048u);
                            break;
                        case 2148537620u:
                            c.FP = 2048u; if (Pgxp.CpuTracking) PgxpCpu.Const(30, 2048u);
                            c.T2 = 3072u; if (Pgxp.CpuTracking) PgxpCpu.Const(10, 3072u);
                            break;
                        case 2148537632u:
                            c.FP = 3072u; if (Pgxp.CpuTracking) PgxpCpu.Const(30, 3072u);
                            c.T2 = 4096u; if (Pgxp.CpuTracking) PgxpCpu.Const(10, 4096u);
                            break;
                        case 2148537644u:
                            c.FP = 4096u; if (Pgxp.CpuTracking) PgxpCpu.Const(30, 4096u);
                            c.T2 = 5120u; if (Pgxp.CpuTracking) PgxpCpu.Const(10, 5120u);
                            break;
                        case 2148537656u:
                            c.FP = 5120u; if (Pgxp.CpuTracking) PgxpCpu.Const(30, 5120u);
                            c.T2 = 6144u; if (Pgxp.CpuTracking) PgxpCpu.Const(10, 6144u);
                            break;
                        case 2148537668u:
                            c.FP = 6144u; if (Pgxp.CpuTracking) PgxpCpu.Const(30, 6144u);
                            c.T2 = 7168u; if (Pgxp.CpuTracking) PgxpCpu.Const(10, 7168u);
                            break;
                        case 2148537680u:
                            c.FP = 7168u; if (Pgxp.CpuTracking) PgxpCpu.Const(30, 7168u);
                            c.T2 = 8192u; if (Pgxp.CpuTracking) PgxpCpu.Const(10, 8192u);
                            break;
                        case 2148537692u:
                            break;
                        default:
                            // Any other target is handed to Dispatcher.Call, and the method
                            // returns at once.
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                    // The end index is kept in SP+608 because T2 is reused inside the loop.
                    if (c.V0 != 2148537692u)
                    {
                        e.WriteU32(c.SP + 608u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 608u, c.T2);
                    }
                }
                {var _d=c.FP;c.V0 = c.FP << 1; if(Pgxp.CpuTracking){PgxpCpu.Sll(2,30,1,c.V0,_d);}}{var _a=c.V0;var _b=c.FP;c.V0 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(2,2,30,c.V0,_a,_b);}}
                // Each record is 3 bytes, so the slice starts at the record base + FP·3. S1 = S3 +
                // 2 addresses the record's high index byte, and S1-1 its low byte.
                c.T2 = 2148859904u; if (Pgxp.CpuTracking) PgxpCpu.Lui(10, 2148859904u);
                {var _a=c.T2;var _b=c.V0;c.S3 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(19,10,2,c.S3,_a,_b);}}
                c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
                c.S2 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 30, c.S2);
                // If the start index is already at or past the end, no records are processed.
                c.T2 = e.ReadU32(c.SP + 608u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 608u, c.T2);
                c.S4 = e.ReadU32(c.V0 - 28068u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.V0 - 28068u, c.S4);
                {var _a=c.S2;var _b=c.T2;c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if(Pgxp.CpuTracking){PgxpCpu.Slt(2,18,10,c.V0,_a,_b);}}
                {uint _t=c.S3;c.S1 = c.S3+ 2u; if(Pgxp.CpuTracking){PgxpCpu.Addi(17,19,unchecked((short)2),c.S1,_t);}}
                if (c.V0 != 0)
                {
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m); // +asm safepoint
                        // Byte 0 is a countdown that is decremented and stored as a byte. A record
                        // primed to 1 by setup therefore reaches 0 the first time it is processed.
                        c.V0 = e.ReadU8(c.S3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.T2 = 2148728832u; if (Pgxp.CpuTracking) PgxpCpu.Lui(10, 2148728832u);
                        {var _d=c.V0;c.V0 = (uint)((int)c.V0 - 1); if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)(-1)),c.V0,_d);}}
                        e.WriteU8(c.S3, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3, c.V0);
                        c.V0 = e.ReadU8(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = e.ReadU8(c.S1 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        {var _d=c.V0;c.V0 = c.V0 << 8; if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,8,c.V0,_d);}}{var _a=c.V0;var _b=c.V1;c.V0 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(2,2,3,c.V0,_a,_b);}}{var _d=c.V0;c.V0 = c.V0 << 1; if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,1,c.V0,_d);}}{var _a=c.V0;var _b=c.T2;c.V0 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(2,2,10,c.V0,_a,_b);}}c.V1 = e.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
                        // The index is (byte 2 << 8) + byte 1, and each halfword address is base +
                        // index·2. For example, bytes 52 and 18 give index 4660 and offset 9320,
                        // so the halfword there is copied to offset 10344.
                        e.WriteU16(c.V0 + 1024u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 1024u, c.V1);
                        c.V0 = e.ReadU8(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = e.ReadU8(c.S1 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        {var _d=c.V0;c.V0 = c.V0 << 8; if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,8,c.V0,_d);}}{var _a=c.V0;var _b=c.V1;c.V0 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(2,2,3,c.V0,_a,_b);}}{var _d=c.V0;c.V0 = c.V0 << 1; if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,1,c.V0,_d);}}{var _a=c.V0;var _b=c.S4;c.V1 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(3,2,20,c.V1,_a,_b);}}{var _address=c.V1;c.V1 = e.ReadU16(_address); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, _address, c.V1);}
                        {var _a=c.V0;var _b=c.T2;c.V0 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(2,2,10,c.V0,_a,_b);}}
                        // The current slot is then rewritten from the same offset in the S4
                        // buffer.
                        e.WriteU16(c.V0, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0, c.V1);
                        c.V0 = e.ReadU8(c.S3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // When the countdown hits 0, the slot 1024 bytes ahead is also restored
                        // from S4, and the record gets a new index and countdown.
                        if (c.V0 == 0)
                        {
                            c.V0 = e.ReadU8(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.V1 = e.ReadU8(c.S1 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            {var _d=c.V0;c.V0 = c.V0 << 8; if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,8,c.V0,_d);}}{var _a=c.V0;var _b=c.V1;c.V0 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(2,2,3,c.V0,_a,_b);}}{var _d=c.V0;c.V0 = c.V0 << 1; if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,1,c.V0,_d);}}{var _a=c.V0;var _b=c.S4;c.V1 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(3,2,20,c.V1,_a,_b);}}{var _address=c.V1 + 1024u;c.V1 = e.ReadU16(_address); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, _address, c.V1);}
                            {var _a=c.V0;var _b=c.T2;c.V0 = _a + _b; if(Pgxp.CpuTracking){PgxpCpu.Add(2,2,10,c.V0,_a,_b);}}
                            e.WriteU16(c.V0 + 1024u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 1024u, c.V1);
                            c.RA = 2148537880u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148537880u);
                            // func_80014754 is called twice. The first result becomes the new
                            // index source, and the second result's low four bits plus 16 give a
                            // countdown in 16..31.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            c.RA = 2148537888u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148537888u);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            {var _d=c.V0;c.V0 = (uint)((int)c.V0 & 15u); if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,15,c.V0,_d);}}{var _d=c.V0;c.V0 = (uint)((int)c.V0 + 16); if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,16,c.V0,_d);}}
                            e.WriteU8(c.S3, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3, c.V0);
                            {var _d=c.S0;c.V0 = c.S0 >> 8; if(Pgxp.CpuTracking){PgxpCpu.Srl(2,16,8,c.V0,_d);}}
                            // The result's high byte goes to byte 1 and its low byte to byte 2, so
                            // the index read on the next pass is that value with its two bytes
                            // swapped.
                            e.WriteU8(c.S1 - 1u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 - 1u, c.V0);
                            e.WriteU8(c.S1, (byte)c.S0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.S0);
                        }
                        {uint _t=c.S3;c.S3 = c.S3+ 3u; if(Pgxp.CpuTracking){PgxpCpu.Addi(19,19,unchecked((short)3),c.S3,_t);}}
                        // Byte 2 gains 2, which raises the index by 512 so the next pass works
                        // 1024 bytes further on. The byte store wraps it within 0..255, keeping
                        // every index inside the 256×256 halfword buffer.
                        c.V0 = e.ReadU8(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        {var _d=c.S2;c.S2 = c.S2+ 1u; if(Pgxp.CpuTracking){PgxpCpu.Addi(18,18,unchecked((short)1),c.S2,_d);}}{var _d=c.V0;c.V0 = c.V0+ 2u; if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)2),c.V0,_d);}}
                        e.WriteU8(c.S1, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
                        c.T2 = e.ReadU32(c.SP + 608u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 608u, c.T2);
                        {var _a=c.S2;var _b=c.T2;c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if(Pgxp.CpuTracking){PgxpCpu.Slt(2,18,10,c.V0,_a,_b);}}
                        {uint _t=c.S1;c.S1 = c.S1+ 3u; if(Pgxp.CpuTracking){PgxpCpu.Addi(17,17,unchecked((short)3),c.S1,_t);}}
                        // The loop stops when S2 reaches the end index reloaded from SP+608.
                        if (c.V0 == 0)
                        {
                            break;
                        }
                    }
                }
                // The updated buffer at 2148728832 is uploaded with the rectangle (448, 256, 256,
                // 256).
                uint _559_0=c.SP; c.A0 = c.SP+ 16u; if(Pgxp.CpuTracking){PgxpCpu.Addi(4,29,unchecked((short)16),c.A0,_559_0);}
                c.A1 = 2148728832u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, 2148728832u);
                c.V0 = 448u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, 448u);
                e.WriteU16(c.SP + 16u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16u, c.V0);
                c.V0 = 256u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, 256u);
                e.WriteU16(c.SP + 18u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18u, c.V0);
                e.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                e.WriteU16(c.SP + 22u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                c.RA = 2148537988u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148537988u);
                CastlevaniaChronicles_main.LoadImage(c, m);
                c.V0 = 33554432u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 33554432u);
            }
            {var _d=c.V0;c.V0 = (uint)((int)c.V0 | 64); if(Pgxp.CpuTracking){PgxpCpu.Ori(2,2,64,c.V0,_d);}}c.A2 = 8u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, 8u);
            // The record built at SP+568 starts with the word 33554432 | 64. It is followed by
            // halfwords at +4, +6, +8, +10 and +12, and then two zero bytes at +14 and +15.
            e.WriteU32(c.SP + 568u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 568u, c.V0);
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
            // If this byte is nonzero, the halfword at SP+574 is 8. If it is zero, that halfword
            // is 16. The halfword at SP+572 is 0 either way.
            c.V1 = e.ReadU8(c.V0 - 28080u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 23u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, 23u);
            e.WriteU16(c.SP + 580u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 580u, c.V0);
            e.WriteU8(c.SP + 582u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 582u, 0u);
            e.WriteU8(c.SP + 583u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 583u, 0u);
            if (c.V1 != 0)
            {
                e.WriteU16(c.SP + 572u, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 572u, 0u);
            }
            else
            {
                e.WriteU16(c.SP + 572u, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 572u, 0u);
                c.A2 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, 16u);
            }
            uint _578_0=c.SP; c.A0 = c.SP+ 568u; if(Pgxp.CpuTracking){PgxpCpu.Addi(4,29,unchecked((short)568),c.A0,_578_0);}
            // The caller's original A0 is reloaded from SP+656 as A1.
            c.A1 = e.ReadU32(c.SP + 656u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 656u, c.A1);
            c.V0 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, 255u);
            e.WriteU16(c.SP + 576u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 576u, c.V0);
            c.V0 = 240u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, 240u);
            e.WriteU16(c.SP + 574u, (ushort)c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.SP + 574u, c.A2);
            // A2 is set to 31 only after its earlier value has been stored at SP+574.
            c.A2 = 31u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, 31u);
            e.WriteU16(c.SP + 578u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 578u, c.V0);
            c.RA = 2148538076u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148538076u);
            // GsSortFastSprite receives the record at SP+568 in A0, the caller's pointer in A1 and
            // 31 in A2.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // The saved registers are restored from the same slots used on entry, and then SP is
            // moved back by 656.
            c.RA = e.ReadU32(c.SP + 652u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 652u, c.RA);
            c.FP = e.ReadU32(c.SP + 648u); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 648u, c.FP);
            c.S7 = e.ReadU32(c.SP + 644u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 644u, c.S7);
            c.S6 = e.ReadU32(c.SP + 640u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 640u, c.S6);
            c.S5 = e.ReadU32(c.SP + 636u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 636u, c.S5);
            c.S4 = e.ReadU32(c.SP + 632u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 632u, c.S4);
            c.S3 = e.ReadU32(c.SP + 628u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 628u, c.S3);
            c.S2 = e.ReadU32(c.SP + 624u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 624u, c.S2);
            c.S1 = e.ReadU32(c.SP + 620u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 620u, c.S1);
            c.S0 = e.ReadU32(c.SP + 616u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 616u, c.S0);
            {uint _t=c.SP; c.SP = c.SP+ 656u; if(Pgxp.CpuTracking){PgxpCpu.Addi(29,29,656,c.SP,_t);}}
        }
    }
}
