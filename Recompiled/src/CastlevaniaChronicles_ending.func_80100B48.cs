/*
 * Fills one 48-byte record in a fixed table, picked by the index in A1, with two words from the
 * object at A0 and four values taken from successive results of func_80014754. The routine follows
 * the guest calling convention. It reserves 24 bytes of stack, saves RA and S0 there, keeps the
 * record address in S0 across the calls, and restores both before returning. When Pgxp.CpuTracking
 * is on, each register or memory step is mirrored to PgxpCpu so the tracker stays in step with
 * guest state.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80100B48_ending(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint old;
            old = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, old);
            // V1 becomes the table base, built from an upper half plus a 16-bit offset.
            c.V1 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            old = c.V1; c.V1 = c.V1 + 11200u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)11200, c.V1, old);
            // These three steps compute A1*3*16 = A1*48, the record stride; for example, index 2
            // gives offset 96.
            old = c.A1; c.V0 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, old);
            old = c.V0; c.V0 = old + c.A1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, old, c.A1);
            old = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, old);
            // RA and S0 must be saved because each call below overwrites RA, and the record
            // address is kept in S0 across those calls.
            mem.WriteU32(c.SP + 20u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // A1 can be overwritten here because the index was already folded into V0.
            c.A1 = mem.ReadU32(c.A0 + 152u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 152u, c.A1);
            c.S0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 3, c.S0, c.V0, c.V1);
            mem.WriteU32(c.S0 + 8u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 8u, c.A1);
            c.V0 = mem.ReadU32(c.A0 + 160u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 160u, c.V0);
            // Offsets 16 and 20 are zeroed on every call, whatever they held before.
            mem.WriteU32(c.S0 + 16u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 16u, 0u);
            mem.WriteU32(c.S0 + 20u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 20u, 0u);
            mem.WriteU32(c.S0 + 12u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
            // RA is set to the guest address after the call, as a real jump-and-link would leave
            // it.
            c.RA = 2148535176u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            // Masking keeps 0..7. Values 6 and 7 then have 5 subtracted (6→1, 7→2), so the byte at
            // offset 1 always ends up in 0..5.
            old = c.V0; c.V1 = c.V0 & 7u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)7, c.V1, old);
            c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)6, c.V0, c.V1);
            if (c.V0 == 0u)
            {
                old = c.V1; c.V1 = c.V1 - 5u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-5), c.V1, old);
            }
            // For byte stores the tracker invalidates the address rather than recording a value.
            mem.WriteU8(c.S0 + 1u, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, c.V1);
            c.RA = 2148535204u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            // Only the low bit is kept, so offset 2 holds 0 or 1.
            old = c.V0; c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, old);
            mem.WriteU8(c.S0 + 2u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);
            c.RA = 2148535216u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            // The value 0..7 plus 10 gives 10..17, stored as a halfword at offset 4.
            old = c.V0; c.V0 = c.V0 & 7u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, old);
            c.V1 = c.V0 + 10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)10, c.V1, c.V0);
            mem.WriteU16(c.S0 + 4u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 4u, c.V1);
            c.RA = 2148535232u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            // The value 0..7 plus 1 gives 1..8, and the same value goes to both offset 24 and
            // offset 28.
            old = c.V0; c.V0 = c.V0 & 7u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, old);
            c.V1 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)1, c.V1, c.V0);
            mem.WriteU32(c.S0 + 24u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 24u, c.V1);
            mem.WriteU32(c.S0 + 28u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 28u, c.V1);
            // This restores RA and S0 and releases the frame; V0 is left holding the last masked
            // result, 0..7.
            c.RA = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            old = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, old);
        }
    }
}
