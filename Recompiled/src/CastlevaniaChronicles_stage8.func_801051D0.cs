/*
 * Steps a 16-bit counter at offset 86 of the structure whose address arrives in c.A0, and calls
 * routines in CastlevaniaChronicles_main depending on the new count. While the count stays below
 * 256, each even count draws values from func_80014754. The low three bits of the first draw
 * select a 32-bit word from a table in memory. For three known table words, it calls func_80029658
 * or func_8002959C with positions built from the fields at offsets 88 and 92 plus random offsets.
 * From 256 upward, it calls func_80029658 with fixed arguments, and unless that returns -1 it also
 * calls func_80029720, bumps byte 5 and clears byte 3; the counter is then set to 256 either way.
 * Register and memory steps are mirrored to PgxpCpu whenever Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Takes the structure address in c.A0. Builds a 48-byte stack frame that keeps RA, S0 and
        /// S1 at offsets 40, 32 and 36, and restores them on the normal exit path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801051D0(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory, so callers must pass
            // the PSMemory instance.
            PSMemory mem = (PSMemory)m;
            { uint prev = c.SP; c.SP = c.SP - 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-48), c.SP, prev); }
            // S1 is stored before it is reused because the callers' value must come back at exit.
            // The structure address moves into S1 so it survives the nested calls, which receive
            // their own arguments in A0.
            mem.WriteU32(c.SP + 36u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
            c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            // RA is saved because every nested call below loads c.RA with a new constant before
            // calling.
            mem.WriteU32(c.SP + 40u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
            mem.WriteU32(c.SP + 32u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            // V1 becomes counter+1 and V0 becomes 1 when that sum, masked to 16 bits, is below
            // 256. Example: a stored count of 255 gives V1 = 256, the test yields 0, and the else
            // branch near the end runs.
            c.V0 = mem.ReadU16(c.S1 + 86u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86u, c.V0);
            { uint prev = c.V0; c.V1 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)1, c.V1, prev); }
            { uint prev = c.V1; c.V0 = c.V1 & 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, prev); }
            { uint prev = c.V0; c.V0 = (c.V0 < 256u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)256, c.V0, prev); }
            if (c.V0 != 0)
            {
                // Stores the new count and keeps only bit 0 of it. Only even counts go on to the
                // random calls, so a count of 10 proceeds while 11 falls straight through to the
                // register restore.
                mem.WriteU16(c.S1 + 86u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86u, c.V1);
                { uint prev = c.V1; c.V0 = c.V1 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)1, c.V0, prev); }
                if (c.V0 == 0)
                {
                    c.RA = 2148553304u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The result of func_80014754 in V0 is the value used; masking it with 7 gives
                    // an index from 0 to 7.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    { uint prev = c.V0; c.V1 = c.V0 & 7u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)7, c.V1, prev); }
                    { uint prev = c.V1; c.V0 = (c.V1 < 8u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)8, c.V0, prev); }
                    if (c.V0 == 0)
                    {
                        c.V0 = 2148532224u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        // The table address is this constant plus 1868, and each entry is 4 bytes.
                        // Example: index 3 is shifted to 12 and reads the word 12 bytes past that
                        // start.
                        c.V0 = 2148532224u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        { uint prev = c.V0; c.V0 = c.V0 + 1868u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1868, c.V0, prev); }
                        { uint prev = c.V1; c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                        { uint left = c.V1; uint right = c.V0; c.V1 = left + right; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, left, right); }
                        c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                        // The loaded word selects the handling below by exact match against three
                        // constants.
                        switch (c.V0)
                        {
                            // Draws two more values. The x part is (draw & 127) - 64, giving
                            // -64..63, plus the field at offset 88 divided by 256. The y part
                            // comes from offset 92 the same way.
                            case 2148553348u:
                                c.RA = 2148553356u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                c.V1 = mem.ReadU32(c.S1 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
                                { uint prev = c.V0; c.V0 = c.V0 & 127u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)127, c.V0, prev); }
                                // Adding 255 before the arithmetic shift makes negative fields
                                // divide toward zero. Example: -300 + 255 = -45, and -45 >> 8 =
                                // -1. Shifting -300 directly would give -2.
                                if ((int)(c.V1) >= 0)
                                {
                                    { uint prev = c.V0; c.A0 = c.V0 - 64u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-64), c.A0, prev); }
                                }
                                else
                                {
                                    { uint prev = c.V0; c.A0 = c.V0 - 64u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-64), c.A0, prev); }
                                    { uint prev = c.V1; c.V1 = c.V1 + 255u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, prev); }
                                }
                                { uint prev = c.V1; c.V0 = (uint)((int)(c.V1) >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, prev); }
                                { uint left = c.A0; uint right = c.V0; c.S0 = left + right; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 4, 2, c.S0, left, right); }
                                // A second call to func_80014754 supplies the y offset. The x sum
                                // is already held in S0, which the callee is expected to preserve.
                                c.RA = 2148553388u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                c.A0 = mem.ReadU32(c.S1 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 92u, c.A0);
                                { uint prev = c.V0; c.V0 = c.V0 & 127u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)127, c.V0, prev); }
                                if ((int)(c.A0) >= 0)
                                {
                                    { uint prev = c.V0; c.V1 = c.V0 - 64u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-64), c.V1, prev); }
                                }
                                else
                                {
                                    { uint prev = c.V0; c.V1 = c.V0 - 64u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-64), c.V1, prev); }
                                    { uint prev = c.A0; c.A0 = c.A0 + 255u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)255, c.A0, prev); }
                                }
                                { uint prev = c.A0; c.V0 = (uint)((int)(c.A0) >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, prev); }
                                { uint left = c.V1; uint right = c.V0; c.A2 = left + right; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 2, c.A2, left, right); }
                                // A0 is 15. A1 and A2 keep the low 16 bits of the x and y sums and
                                // scale them by 256. Example: field 5120 gives 20, draw 70 gives
                                // 6, so S0 is 26 and A1 is 6656.
                                c.A0 = 15u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                { uint prev = c.S0; c.A1 = c.S0 & 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 16, (ushort)65535, c.A1, prev); }
                                { uint prev = c.A1; c.A1 = c.A1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, prev); }
                                { uint prev = c.A2; c.A2 = c.A2 & 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, (ushort)65535, c.A2, prev); }
                                { uint prev = c.A2; c.A2 = c.A2 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 8, c.A2, prev); }
                                // The only argument differences from the third case are A3 (0
                                // here, 1 there) and the offset range.
                                c.A3 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                                c.RA = 2148553668u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80029658(c, m);
                                break;
                            // Same pattern with narrower ranges. The x offset is (draw & 31) - 16,
                            // giving -16..15.
                            case 2148553444u:
                                c.RA = 2148553452u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                c.V1 = mem.ReadU32(c.S1 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
                                { uint prev = c.V0; c.V0 = c.V0 & 31u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)31, c.V0, prev); }
                                if ((int)(c.V1) >= 0)
                                {
                                    { uint prev = c.V0; c.A0 = c.V0 - 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-16), c.A0, prev); }
                                }
                                else
                                {
                                    { uint prev = c.V0; c.A0 = c.V0 - 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-16), c.A0, prev); }
                                    { uint prev = c.V1; c.V1 = c.V1 + 255u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, prev); }
                                }
                                { uint prev = c.V1; c.V0 = (uint)((int)(c.V1) >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, prev); }
                                { uint left = c.A0; uint right = c.V0; c.S0 = left + right; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 4, 2, c.S0, left, right); }
                                c.RA = 2148553484u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                c.A0 = mem.ReadU32(c.S1 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 92u, c.A0);
                                { uint prev = c.V0; c.V0 = c.V0 & 31u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)31, c.V0, prev); }
                                // The y offset here is (draw & 31) - 24, giving -24..7, so the
                                // result leans to the negative side of the field at offset 92.
                                if ((int)(c.A0) >= 0)
                                {
                                    { uint prev = c.V0; c.V1 = c.V0 - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-24), c.V1, prev); }
                                }
                                else
                                {
                                    { uint prev = c.V0; c.V1 = c.V0 - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-24), c.V1, prev); }
                                    { uint prev = c.A0; c.A0 = c.A0 + 255u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)255, c.A0, prev); }
                                }
                                { uint prev = c.A0; c.V0 = (uint)((int)(c.A0) >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, prev); }
                                { uint left = c.V1; uint right = c.V0; c.A2 = left + right; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 2, c.A2, left, right); }
                                { uint prev = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev); }
                                { uint prev = c.S0; c.A1 = c.S0 & 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 16, (ushort)65535, c.A1, prev); }
                                { uint prev = c.A1; c.A1 = c.A1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, prev); }
                                { uint prev = c.A2; c.A2 = c.A2 & 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, (ushort)65535, c.A2, prev); }
                                { uint prev = c.A2; c.A2 = c.A2 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 8, c.A2, prev); }
                                // A0 was set just above to SP+16, a block inside this frame. The
                                // stores below fill the word at offset 4 of that block with 15 and
                                // its bytes at offsets 10 and 11 with 31. Other bytes of the block
                                // are not written here.
                                c.A3 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                                c.V0 = 15u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                mem.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                                c.V0 = 31u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                mem.WriteU8(c.SP + 26u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 26u, c.V0);
                                mem.WriteU8(c.SP + 27u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27u, c.V0);
                                c.RA = 2148553560u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // func_8002959C receives the block pointer in A0, the scaled x in
                                // A1, the scaled y in A2 and 2 in A3.
                                CastlevaniaChronicles_main.func_8002959C(c, m);
                                break;
                            // Uses symmetric ranges on both axes: (draw & 63) - 32, giving
                            // -32..31. Example: draw 5 gives -27.
                            case 2148553568u:
                                c.RA = 2148553576u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                c.V1 = mem.ReadU32(c.S1 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
                                { uint prev = c.V0; c.V0 = c.V0 & 63u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)63, c.V0, prev); }
                                if ((int)(c.V1) >= 0)
                                {
                                    { uint prev = c.V0; c.A0 = c.V0 - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-32), c.A0, prev); }
                                }
                                else
                                {
                                    { uint prev = c.V0; c.A0 = c.V0 - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-32), c.A0, prev); }
                                    { uint prev = c.V1; c.V1 = c.V1 + 255u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, prev); }
                                }
                                { uint prev = c.V1; c.V0 = (uint)((int)(c.V1) >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, prev); }
                                { uint left = c.A0; uint right = c.V0; c.S0 = left + right; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 4, 2, c.S0, left, right); }
                                c.RA = 2148553608u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                c.A0 = mem.ReadU32(c.S1 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 92u, c.A0);
                                { uint prev = c.V0; c.V0 = c.V0 & 63u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)63, c.V0, prev); }
                                if ((int)(c.A0) >= 0)
                                {
                                    { uint prev = c.V0; c.V1 = c.V0 - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-32), c.V1, prev); }
                                }
                                else
                                {
                                    { uint prev = c.V0; c.V1 = c.V0 - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-32), c.V1, prev); }
                                    { uint prev = c.A0; c.A0 = c.A0 + 255u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)255, c.A0, prev); }
                                }
                                { uint prev = c.A0; c.V0 = (uint)((int)(c.A0) >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, prev); }
                                { uint left = c.V1; uint right = c.V0; c.A2 = left + right; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 2, c.A2, left, right); }
                                // The argument layout matches the first case, with A0 = 15 and
                                // coordinates scaled by 256.
                                c.A0 = 15u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                { uint prev = c.S0; c.A1 = c.S0 & 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 16, (ushort)65535, c.A1, prev); }
                                { uint prev = c.A1; c.A1 = c.A1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, prev); }
                                { uint prev = c.A2; c.A2 = c.A2 & 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, (ushort)65535, c.A2, prev); }
                                { uint prev = c.A2; c.A2 = c.A2 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 8, c.A2, prev); }
                                // A3 is 1 here, against 0 in the first case. The return value of
                                // func_80029658 is not checked on this path.
                                c.A3 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                                c.RA = 2148553668u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80029658(c, m);
                                break;
                            default:
                                // A table word matching none of the three cases is passed to
                                // Dispatcher.Call with the same context and memory. This method
                                // then returns immediately.
                                Dispatcher.Call(c, m, c.V0);
                                return;
                        }
                    }
                }
            }
            else
            {
                // Stores counter+1 as it stands. When the old count was 65535, the ushort cast
                // writes 0, but the store at the end of this branch replaces it with 256.
                mem.WriteU16(c.S1 + 86u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86u, c.V1);
                // Fixed arguments for func_80029658: A0 = 43, A1 = 32768 (built with an OR against
                // zero), A2 = 12288 and A3 = 28.
                c.A0 = 43u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                { uint prev = 0u; c.A1 = 32768u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)32768, c.A1, prev); }
                c.A2 = 12288u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 28u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.RA = 2148553236u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029658(c, m);
                c.V1 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // The result in V0 is compared with uint.MaxValue, which is -1 when read as a
                // signed word. Only a result other than -1 leads to the extra work below.
                if (c.V0 == c.V1)
                {
                    // Both arms end with V0 = 256 because the store after this if writes V0 back
                    // as the counter.
                    c.V0 = 256u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 256u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // func_80029720 receives the structure address itself, taken from S1.
                    c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 2148553256u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029720(c, m);
                    // Reads byte 5 and clears byte 3. Byte 5 is then incremented through a byte
                    // store, so 255 wraps to 0.
                    c.V0 = mem.ReadU8(c.S1 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU8(c.S1 + 3u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3u, 0u);
                    { uint prev = c.V0; c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev); }
                    mem.WriteU8(c.S1 + 5u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                    c.V0 = 256u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                // Leaving the counter at 256 means the next call computes 257 and takes this
                // branch again, unless other code rewrites offset 86.
                mem.WriteU16(c.S1 + 86u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
            }
            // Restores RA, S1 and S0 from the frame and releases its 48 bytes. This runs on every
            // path except the Dispatcher.Call case, which returns earlier.
            c.RA = mem.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            { uint prev = c.SP; c.SP = c.SP + 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, prev); }
        }
    }
}
