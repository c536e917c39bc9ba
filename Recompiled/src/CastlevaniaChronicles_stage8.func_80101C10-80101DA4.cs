/*
 * Runs one dispatch step for the stage 8 overlay by executing MIPS code directly against the
 * emulated registers in CpuContext and the memory in PSMemory. func_80101C10_stage8 saves S0–S2
 * and RA in a 32-byte frame and keeps its argument in S2. It then picks one of five paths from the
 * byte at 0x800592D0: below 3, exactly 3, exactly 4, or 5 and above. Most paths copy the halfwords
 * at 0x80059248 and 0x8005924A into offsets 12 and 14 of the block at 0x80119A50, then call a
 * main-module routine with that block, the argument, 16 and 4. The two smaller methods repeat
 * parts of that function's tail and depend on its frame still being on the stack. When CPU
 * tracking is on, each operation is followed by a matching PGXP call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    /// <summary>
    /// Hand-lifted overrides for the stage 8 overlay.
    /// </summary>
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Entry for the routine at 0x80101C10, with its argument in A0. Every path ends at the
        /// shared epilogue, which reloads RA and S0–S2 and releases the 32-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101C10_stage8(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory ps = (PSMemory)m;
            // Holds a register's value from before an operation, so the PGXP call receives both
            // the old and the new value.
            uint t;
            // Register numbers given to PgxpCpu use MIPS numbering: 2 = V0, 3 = V1, 4–7 = A0–A3, 8
            // = T0, 16–18 = S0–S2, 29 = SP, 31 = RA.
            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads the mode byte at 0x80060000 − 0x6D30 = 0x800592D0. A byte load carries no
            // tracked precision, so V1's PGXP state is invalidated.
            c.V1 = ps.ReadU8(c.V0 - 0x6D30u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // Prologue: reserves 32 bytes and saves S0 at +16, S1 at +20, S2 at +24 and RA at +28,
            // all before any call can clobber them.
            c.SP = c.SP - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32u);
            ps.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            ps.WriteU32(c.SP + 28u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            ps.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // The test is unsigned, so only 0, 1 and 2 take the first path. For example, 2 gives
            // V0 = 1, while 3 gives 0 and falls through to the later checks.
            c.V0 = (c.V1 < 3u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 3, c.V0, c.V1);
            ps.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            if (c.V0 == 0u) { goto L_80101C68; }
            // The block address is 0x80120000 − 0x65B0 = 0x80119A50.
            c.A0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = c.A0 - 0x65B0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -0x65B0, c.A0, c.A0 + 0x65B0u);
            c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            { uint address = c.V0 - 0x6DB8u; c.V0 = ps.ReadU16(address); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0); }
            { uint address = c.V1 - 0x6DB6u; c.V1 = ps.ReadU16(address); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address, c.V1); }
            c.A3 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            // Offsets 12 and 14 of the block receive the halfwords from 0x80059248 and 0x8005924A.
            // Each store keeps only the low 16 bits.
            ps.WriteU16(c.A0 + 12u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 12u, c.V0);
            ps.WriteU16(c.A0 + 14u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 14u, c.V1);
            // Jumps to the shared func_8004E8B8 call, which this path has in common with the −1
            // fallback path.
            goto L_80101D8C;
        L_80101C68:
            c.V0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The comparison result is captured before V0 is overwritten with 4, the value the
            // mode 4 test then compares against.
            bool taken = c.V1 != c.V0;
            c.V0 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (taken) { goto L_80101CAC; }
            c.A0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = c.A0 - 0x65B0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -0x65B0, c.A0, c.A0 + 0x65B0u);
            c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            { uint address = c.V0 - 0x6DB8u; c.V0 = ps.ReadU16(address); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0); }
            { uint address = c.V1 - 0x6DB6u; c.V1 = ps.ReadU16(address); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address, c.V1); }
            c.A3 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            ps.WriteU16(c.A0 + 12u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 12u, c.V0);
            ps.WriteU16(c.A0 + 14u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 14u, c.V1);
            // Mode 3 passes the same arguments as modes 0–2 but calls func_8004E480 instead of
            // func_8004E8B8.
            c.RA = 0x80101CA4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8004E480(c, m);
            goto L_80101D94;
        L_80101CAC:
            c.S0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // Every mode other than 4, meaning 5 and above, continues at L_80101D30.
            if (c.V1 != c.V0) { goto L_80101D30; }
            c.S0 = c.S0 - 0x65B0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -0x65B0, c.S0, c.S0 + 0x65B0u);
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // S1 keeps 0x80060000 across the call so the halfword at 0x80059248 can be read again
            // afterwards.
            c.S1 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = ps.ReadU16(c.S1 - 0x6DB8u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 - 0x6DB8u, c.V1);
            { uint address = c.V0 - 0x6DB6u; c.V0 = ps.ReadU16(address); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0); }
            c.A3 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            ps.WriteU16(c.S0 + 12u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 12u, c.V1);
            ps.WriteU16(c.S0 + 14u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 14u, c.V0);
            c.RA = 0x80101CE4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8004E8B8(c, m);
            // A0 becomes S0 + 0x4034 = 0x8011DA84, a second block. Offset 0x4040 from S0 is offset
            // 12 of this block.
            c.A0 = c.S0 + 0x4034u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 0x4034, c.A0, c.S0);
            c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.V1 = ps.ReadU16(c.S1 - 0x6DB8u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 - 0x6DB8u, c.V1);
            c.A2 = 31u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // Sign-extends the halfword, adds its sign bit and shifts right by one, which divides
            // by two rounding toward zero. For example, 0xFFFD (−3) gives −3 + 1 = −2, then −1; 5
            // gives 5 + 0 = 5, then 2.
            t = c.V1; c.V1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, t);
            c.V0 = (uint)((int)c.V1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, c.V1);
            t = c.V1; c.V1 = c.V1 >> (int)(c.A2 & 31u); if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, (int)(c.A2 & 31u), c.V1, t);
            t = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
            t = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t);
            ps.WriteU16(c.S0 + 0x4040u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x4040u, c.V0);
            c.RA = 0x80101D10u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // GsSortBg receives the second block in A0, the argument in A1 and 31 in A2.
            CastlevaniaChronicles_main.GsSortBg(c, m);
            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // func_8010170C runs only when the byte at 0x80059243 is nonzero; otherwise control
            // goes straight to the epilogue.
            c.V0 = ps.ReadU8(c.V0 - 0x6DBDu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u) { goto L_80101D94; }
            c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 0x80101D2Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010170C(c, m);
            goto L_80101D94;
        L_80101D30:
            c.A0 = 43u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x80101D3Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002851C(c, m);
            c.V1 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.A0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            if (c.V0 == c.V1) { goto L_80101D58; }
            c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 0x80101D50u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80101240(c, m);
            goto L_80101D94;
        L_80101D58:
            c.A0 = c.A0 - 0x65B0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -0x65B0, c.A0, c.A0 + 0x65B0u);
            c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V1 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A3 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // On the −1 path, offset 14 gets the halfword at 0x8005924A plus the byte at
            // 0x80059252, truncated by the 16-bit store. For example, 0x0100 plus 0x20 stores
            // 0x0120.
            c.T0 = ps.ReadU8(c.V0 - 0x6DAEu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.V0 = ps.ReadU16(c.A3 - 0x6DB6u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3 - 0x6DB6u, c.V0);
            c.A3 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            { uint address = c.V1 - 0x6DB8u; c.V1 = ps.ReadU16(address); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address, c.V1); }
            t = c.V0; c.V0 = c.V0 + c.T0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, t, c.T0);
            ps.WriteU16(c.A0 + 12u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 12u, c.V1);
            ps.WriteU16(c.A0 + 14u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 14u, c.V0);
        // Shared call for modes 0–2 and the −1 fallback, using the A0–A3 values each path set up.
        L_80101D8C:
            c.RA = 0x80101D94u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8004E8B8(c, m);
        L_80101D94:
            c.RA = ps.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = ps.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = ps.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = ps.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, c.SP - 32u);
        }

        /// <summary>
        /// Resumes at 0x80101D24, matching the func_8010170C call inside func_80101C10_stage8 (same
        /// return address 0x80101D2C). It passes S2 as the argument, then runs that function's
        /// epilogue, so SP must point at a frame laid out by its prologue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101D24_stage8(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 0x80101D2Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010170C(c, m);
            // Restores RA and S0–S2 from offsets 28, 24, 20 and 16, then releases the 32-byte
            // frame.
            c.RA = ps.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = ps.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = ps.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = ps.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, c.SP - 32u);
        }

        /// <summary>
        /// Only pops the 32-byte frame. RA and S0–S2 are not reloaded here, so they keep whatever
        /// values they held on entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101DA4_stage8(CpuContext c, IMemory m)
        {
            c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, c.SP - 32u);
        }
    }
}
