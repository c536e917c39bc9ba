/*
 * Makes two GsSortSprite calls for the object whose pointer arrives in A1, passing the incoming A0
 * through to both as A1, by working on a MIPS-style register context and memory image. It opens an
 * 80-byte stack frame and saves S0, S1 and RA. It then calls func_80028638 with the object's words
 * at +88 and +92 plus two output slots at SP+56 and SP+60, and those results become the sprite
 * position. A parameter block at SP+16 is filled from constants and object fields, passed with A2
 * = 14, then partly rewritten and passed again with A2 = 13. Each register and memory step is also
 * reported to PgxpCpu whenever Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80106AFC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The memory object must actually be a PSMemory; any other IMemory makes this cast
            // throw InvalidCastException before any register changes.
            var mem = (PSMemory)m;
            uint originalSp = c.SP;
            // Frame layout: SP+16..SP+49 holds the block passed to GsSortSprite, SP+56 and SP+60
            // are output slots for func_80028638, and S0, S1 and RA are saved at SP+64, SP+68 and
            // SP+72. Every address below is relative to this lowered SP until the exit code adds
            // 80 back.
            c.SP = unchecked(c.SP - 80);
            // Each Pgxp call mirrors the step just above it, using register numbers (29 is SP, 31
            // is RA, 16 and 17 are S0 and S1), so that tracking stays in step with the real
            // values.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, originalSp);
            mem.WriteU32(c.SP + 68, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
            // A0 is reused for call arguments, so the caller's A0 is kept in S1 and passed again
            // as A1 to both GsSortSprite calls.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 64, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
            // S0 holds the object pointer for the whole body; every S0-relative load below reads
            // that object.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            uint _r3183 = c.SP;
            // A2 and A3 point at the two stack slots that func_80028638 is given to write. SP+56
            // and SP+60 are read only after that call returns.
            c.A2 = unchecked(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, _r3183);
            mem.WriteU32(c.SP + 72, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72, c.RA);
            c.A0 = mem.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
            c.A1 = mem.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
            uint _r3186 = c.SP;
            c.A3 = unchecked(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 60, c.A3, _r3186);
            // RA gets a fixed value before each call and is restored from SP+72 before returning.
            c.RA = 2148559656;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            c.V1 = mem.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84, c.V1);
            // Lines here build 0xAAAAAAAB in V0. The high word of the unsigned product with the
            // halfword at S0+84 is later shifted right by 2, which yields that halfword divided by
            // 6, rounded down.
            c.V0 = 2863267840;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _r3191 = c.V0;
            c.V0 = c.V0 | 43691;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 43691, c.V0, _r3191);
            { uint a = c.V1, b = c.V0; ulong p = ((ulong)a) * ((ulong)b); c.LO = (uint)p; c.HI = (uint)(p >> 32); }
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, false);
            c.V0 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
            uint _r3197 = c.V0;
            // This is a signed comparison, so a negative word at SP+56 also counts as below 128.
            // The same test is redone later from the stack slot because V0 is overwritten in
            // between.
            c.V0 = ((int)c.V0 < 128) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 128, c.V0, _r3197);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint _r3201 = c.T0;
            // Worked example: a halfword of 12 gives HI = 8, and 8 >> 2 = 2. A halfword of 100
            // gives HI = 66 and then 16.
            c.V1 = c.T0 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 8, 2, c.V1, _r3201);
            uint _r3202 = c.V1;
            if (c.V0 == 0)
            {
                // Both branches mask the quotient to 16 bits, so A3 ends in the range 0..65535.
                // They differ only in the word chosen for SP+16: 64 when SP+56 is at least 128,
                // and 0x800040 when it is below.
                c.A3 = unchecked(c.V1 & (uint)(ushort)(65535));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 3, (ushort)(ushort)(65535), c.A3, _r3202);
                c.V0 = 64;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.A3 = unchecked(c.V1 & (uint)(ushort)(65535));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 3, (ushort)(ushort)(65535), c.A3, _r3202);
                c.V0 = 8388608;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint _r3205 = c.V0;
                c.V0 = c.V0 | 64;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, _r3205);
            }
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.V0 = 23;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Defaults for the first call: SP+28 = 23, SP+44 and SP+46 = 4096, SP+32 = 448, SP+34
            // = 453, and the word at SP+48 is cleared.
            mem.WriteU16(c.SP + 28, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
            c.V0 = 4096;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 46, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46, c.V0);
            mem.WriteU16(c.SP + 44, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44, c.V0);
            c.V0 = 448;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 453;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 48, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 48, 0);
            mem.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            // Only a byte value of 2 or 4 at S0+5 replaces the two 4096 defaults. Any other value
            // leaves them as set above.
            c.V1 = mem.ReadU8(c.S0 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool isKindTwo = c.V1 == c.V0;
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (isKindTwo || c.V1 == c.V0)
            {
                // SP+44 becomes (16 - h) << 8 and SP+46 becomes (h << 8) + 4096, where h is the
                // halfword at S0+86. Example: h = 4 gives 12 << 8 = 3072 and 1024 + 4096 = 5120.
                // The halfword stores keep only the low 16 bits.
                c.V0 = mem.ReadU16(c.S0 + 86);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                c.V1 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                uint _r3258 = c.V1;
                uint _r3259 = c.V0;
                c.V1 = unchecked(_r3258 - _r3259);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _r3258, _r3259);
                uint _r3260 = c.V1;
                c.V1 = c.V1 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, _r3260);
                mem.WriteU16(c.SP + 44, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 44, c.V1);
                c.V0 = mem.ReadU16(c.S0 + 86);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                uint _r3266 = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, _r3266);
                uint _r3268 = c.V0;
                c.V0 = unchecked(c.V0 + 4096);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4096, c.V0, _r3268);
                mem.WriteU16(c.SP + 46, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46, c.V0);
            }
            c.V0 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
            uint _r3271 = c.V0;
            c.V0 = ((int)c.V0 < 128) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 128, c.V0, _r3271);
            // SP+40 becomes 13 when SP+56 is below 128, and -13 otherwise. That value is stored as
            // the halfword 0xFFF3.
            if (c.V0 != 0)
            {
                c.V0 = 13;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 4294967283;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.SP + 40, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
            c.V0 = 14;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // SP+42 is fixed at 14 for the first call. The second call changes it to 22.
            mem.WriteU16(c.SP + 42, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42, c.V0);
            if (((int)c.A3) >= 0)
            {
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
            }
            else
            {
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                uint _r3279 = c.A3;
                c.V0 = unchecked(c.A3 + 3);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 3, c.V0, _r3279);
            }
            uint _r3281 = c.SP;
            // A0 (the block), A1 (the caller's A0) and A2 (14) are set here. The arithmetic that
            // follows touches only V0, so these arguments survive until the call.
            c.A0 = unchecked(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _r3281);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 14;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // The shift pair rounds the value down to a multiple of 4, so A3 minus it leaves A3
            // mod 4. That remainder times 16, minus 112, goes to the byte at SP+30. Example: A3 =
            // 2 gives 32 - 112 = -80, stored as 176, and remainders 0..3 give 144, 160, 176 and
            // 192.
            uint _r3287 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, _r3287);
            uint _r3289 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _r3289);
            uint _r3291 = c.A3;
            uint _r3292 = c.V0;
            c.V0 = unchecked(_r3291 - _r3292);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, _r3291, _r3292);
            uint _r3294 = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _r3294);
            uint _r3296 = c.V0;
            c.V0 = unchecked(c.V0 - 112);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -112, c.V0, _r3296);
            mem.WriteU8(c.SP + 30, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V0 = 32;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The first call uses SP+31 = 32, SP+24 = 16 and SP+26 = 32.
            mem.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            c.V0 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            c.V0 = 32;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 26, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            // The two results of func_80028638 become the position fields. SP+20 gets the low half
            // of SP+56 minus 8, and SP+22 gets the low half of SP+60 unchanged.
            c.V0 = mem.ReadU16(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
            c.V1 = mem.ReadU16(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
            uint _r3305 = c.V0;
            c.V0 = unchecked(c.V0 - 8);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, _r3305);
            mem.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            mem.WriteU16(c.SP + 22, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            c.RA = 2148559964;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // First call: the block at SP+16, the caller's A0, and 14 in A2.
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            c.V0 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
            uint _r3310 = c.V0;
            c.V0 = ((int)c.V0 < 128) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 128, c.V0, _r3310);
            // SP+40 becomes 8 when SP+56 is below 128. Otherwise the second constant replaces the
            // first and the net value is -8, stored as 0xFFF8.
            if (c.V0 != 0)
            {
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 4294967288;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.SP + 40, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
            uint _r3314 = c.SP;
            // Second call: A2 = 13, SP+42 = 22, SP+32 = 448, SP+34 = 452, SP+30 = 224, SP+31 = 96,
            // SP+24 = 16 and SP+26 = 48. SP+16, SP+28, SP+44, SP+46 and SP+48 are not rewritten
            // here.
            c.A0 = unchecked(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _r3314);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 13;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 22;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 42, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42, c.V0);
            c.V0 = 448;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 452;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = 224;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.SP + 30, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V0 = 96;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            c.V0 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            c.V0 = 48;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 26, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            // The position is rebuilt from the same two slots in the same way. SP+20 and SP+22 are
            // still set before the call even if the first call changed them.
            c.V0 = mem.ReadU16(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
            c.V1 = mem.ReadU16(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
            uint _r3322 = c.V0;
            c.V0 = unchecked(c.V0 - 8);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, _r3322);
            mem.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            mem.WriteU16(c.SP + 22, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            c.RA = 2148560084;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Second call: the same block and target, with 13 in A2.
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            // RA, S1 and S0 come back from the slots written at entry, and the frame is released.
            // The caller therefore sees S0, S1, RA and SP as they were on entry.
            c.RA = mem.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72, c.RA);
            c.S1 = mem.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            c.S0 = mem.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            uint _r3329 = c.SP;
            c.SP = unchecked(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, _r3329);
        }
    }
}
