using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static class CastlevaniaChronicles_stage8 {
        /// <summary>
        /// Sets up the stage layout and per-record screen values. It expects SP to point at a
        /// 40-byte frame already holding RA, S1 and S0 at +32, +28 and +24, because the exit
        /// releases that frame without allocating it. S1 on entry selects the optional steps for
        /// values 8 and 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801025DC_stage8(CpuContext c, IMemory m) {
            var e = (PSMemory)m;
            uint origSp = c.A0;

            c.A0 = c.A0 - 26032u;
            // Each Pgxp line mirrors the register or memory effect of the line above, and only
            // when tracking is on. Keep each pair together and in order.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(register: 4, rs: 4, immediate: -26032, result: c.A0, a: origSp);
            c.A2 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(register: 6, value: c.A2);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(register: 2, result: c.V0);
            c.A1 = e.ReadU32(c.V0 - 26104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(register: 5, address: c.V0 - 26104u, value: c.A1);
            c.A3 = 960u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(register: 7, value: c.A3);
            // The fifth argument goes in the stack slot at SP+16, so it must be written before the
            // call.
            e.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(register: 0, address: c.SP + 16u, value: 0u);
            // RA is set to the address this call returns to, before every call, so callees see the
            // value they expect.
            c.RA = 2148541944u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(register: 31, value: c.RA);
            CastlevaniaChronicles_main.func_80013A44(c, m);
            c.V0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(register: 2, value: c.V0);
            // Only stage value 8 takes the extra func_80012E1C call and clears the word at
            // 0x80120000-30792. Both paths leave V1 at the same base for the count read below.
            if (c.S1 != c.V0) {
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(register: 3, result: c.V1);
            } else {
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(register: 3, result: c.V1);
                c.A1 = 26u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(register: 5, value: c.A1);
                c.A2 = 992u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(register: 6, value: c.A2);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(register: 2, result: c.V0);
                c.A0 = e.ReadU32(c.V0 - 26056u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(register: 4, address: c.V0 - 26056u, value: c.A0);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(dest: 7, src: 0, value: c.A3);
                c.RA = 2148541980u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(register: 31, value: c.RA);
                CastlevaniaChronicles_main.func_80012E1C(c, m);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(register: 2, result: c.V0);
                e.WriteU32(c.V0 - 30792u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(register: 0, address: c.V0 - 30792u, value: 0u);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(register: 3, result: c.V1);
            }
            // A count byte of zero skips the loop entirely, since the loop body always runs at
            // least once.
            c.V0 = e.ReadU8(c.V1 - 27951u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(reg: 2);
            if (c.V0 == 0u) {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(dest: 5, src: 0, value: c.A1);
            } else {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(dest: 5, src: 0, value: c.A1);
                // A2 stays 128 for the whole loop and is the byte written to offsets 16 to 18 of
                // every record.
                c.A2 = 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(register: 6, value: c.A2);
                c.T0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(register: 8, result: c.T0);
                // A3 keeps the base so the count can be reread each pass.
                c.A3 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(dest: 7, src: 3, value: c.A3);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(register: 2, result: c.V0);
                uint origS = c.V0;
                // V1 walks the records, which are 16436 bytes apart. With a count of 2, the loop
                // touches base and base+16436.
                c.V1 = c.V0 - 26032u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(register: 3, rs: 2, immediate: -26032, result: c.V1, a: origS);
                while (true) {
                    // Pending interrupts are serviced once per record.
                    Interrupts.Poll(c, m);
                    e.WriteU8(c.V1 + 16u, (byte)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(address: c.V1 + 16u, size: c.A2);
                    e.WriteU8(c.V1 + 17u, (byte)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(address: c.V1 + 17u, size: c.A2);
                    e.WriteU8(c.V1 + 18u, (byte)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(address: c.V1 + 18u, size: c.A2);
                    c.A0 = e.ReadU8(c.T0 - 28080u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(reg: 4);
                    // A nonzero flag byte selects 40 and 192 for the halfwords at +6 and +10. Zero
                    // selects 16 and 232.
                    if (c.A0 != 0u) {
                        c.V0 = 40u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(register: 2, value: c.V0);
                    } else {
                        c.V0 = 40u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(register: 2, value: c.V0);
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(register: 2, value: c.V0);
                    }
                    e.WriteU16(c.V1 + 6u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(register: 2, address: c.V1 + 6u, value: c.V0);
                    if (c.A0 != 0u) {
                        c.V0 = 192u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(register: 2, value: c.V0);
                    } else {
                        c.V0 = 192u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(register: 2, value: c.V0);
                        c.V0 = 232u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(register: 2, value: c.V0);
                    }
                    e.WriteU16(c.V1 + 10u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(register: 2, address: c.V1 + 10u, value: c.V0);
                    // The count is reread every pass, so a change made during the loop changes how
                    // many records are written.
                    c.V0 = e.ReadU8(c.A3 - 27951u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(reg: 2);
                    uint orig = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(register: 5, rs: 5, immediate: 1, result: c.A1, a: orig);
                    uint orig2 = c.A1;
                    uint orig3 = c.V0;
                    // This is a signed compare, but the count is an unsigned byte (0 to 255), so
                    // the sign never matters.
                    c.V0 = ((int)orig2 < (int)orig3) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(rd: 2, rs: 5, rt: 2, result: c.V0, a: orig2, b: orig3);
                    if (c.V0 == 0u) break;
                    uint orig4 = c.V1;
                    c.V1 = c.V1 + 16436u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(register: 3, rs: 3, immediate: 16436, result: c.V1, a: orig4);
                }
                uint origV1 = c.V1;
                c.V1 = c.V1 + 16436u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(register: 3, rs: 3, immediate: 16436, result: c.V1, a: origV1);
            }
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(register: 2, value: c.V0);
            // Only stage value 4 stores halfword 8 at 0x80120000-9590.
            if (c.S1 != c.V0) {
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(register: 3, result: c.V1);
            } else {
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(register: 3, result: c.V1);
                c.V0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(register: 2, value: c.V0);
                e.WriteU16(c.V1 - 9590u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(register: 2, address: c.V1 - 9590u, value: c.V0);
            }
            // Restores the registers saved by whoever built the 40-byte frame, then pops it.
            c.RA = e.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(register: 31, address: c.SP + 32u, value: c.RA);
            c.S1 = e.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(register: 17, address: c.SP + 28u, value: c.S1);
            c.S0 = e.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(register: 16, address: c.SP + 24u, value: c.S0);
            uint orig5 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(register: 29, rs: 29, immediate: 40, result: c.SP, a: orig5);
        }

        /// <summary>
        /// Frame loop. Each pass draws the entry for the active buffer, then asks func_80019C18
        /// with argument 7 whether to stop; a nonzero V0 ends the loop. func_80014B3C and
        /// func_8001624C then run once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801026BC(CpuContext c, IMemory m) {
            var e = (PSMemory)m;
            uint origSp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(register: 29, rs: 29, immediate: -32, result: c.SP, a: origSp);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(register: 2, result: c.V0);
            // S1 and S0 are saved before being reused as bases, since the caller expects them
            // unchanged. They are restored from the same slots at exit.
            e.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(register: 17, address: c.SP + 20u, value: c.S1);
            // S1 holds the base across the calls in the loop; an argument register would not keep
            // it.
            c.S1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(register: 17, result: c.S1);
            c.A0 = e.ReadU8(c.V0 - 27964u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(reg: 4);
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(register: 5, value: c.A1);
            e.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(register: 31, address: c.SP + 24u, value: c.RA);
            e.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(register: 16, address: c.SP + 16u, value: c.S0);
            c.RA = 2148542176u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(register: 31, value: c.RA);
            CastlevaniaChronicles_main.func_800183E4(c, m);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(register: 2, result: c.V0);
            uint origS = c.V0;
            // S0 is the base of a table with one 20-byte entry per buffer.
            c.S0 = c.V0 - 7128u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(register: 16, rs: 2, immediate: -7128, result: c.S0, a: origS);
            do {
                Interrupts.Poll(c, m);
                c.RA = 2148542192u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(register: 31, value: c.RA);
                CastlevaniaChronicles_main.GsGetActiveBuff(c, m);
                // Stores the active buffer index each pass, so other code sees the buffer
                // currently drawn into.
                e.WriteU32(c.S1 - 28112u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(register: 2, address: c.S1 - 28112u, value: c.V0);
                uint origV = c.V0;
                // The two shifts and the add compute index*20: ((v<<2)+v)<<2. Buffer 1 gives
                // S0+20.
                c.A0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(rd: 4, rt: 2, shift: 2, result: c.A0, a: origV);
                uint origA0 = c.A0;
                uint origV2 = c.V0;
                c.A0 = origA0 + origV2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(rd: 4, rs: 4, rt: 2, result: c.A0, a: origA0, b: origV2);
                uint origA02 = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(rd: 4, rt: 4, shift: 2, result: c.A0, a: origA02);
                uint origA03 = c.A0;
                uint origS0 = c.S0;
                c.A0 = origA03 + origS0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(rd: 4, rs: 4, rt: 16, result: c.A0, a: origA03, b: origS0);
                c.RA = 2148542216u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(register: 31, value: c.RA);
                func_80102140(c, m);
                c.A0 = 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(register: 4, value: c.A0);
                c.RA = 2148542224u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(register: 31, value: c.RA);
                CastlevaniaChronicles_main.func_80019C18(c, m);
            } while (c.V0 == 0u);
            c.RA = 2148542240u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(register: 31, value: c.RA);
            CastlevaniaChronicles_main.func_80014B3C(c, m);
            c.RA = 2148542248u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(register: 31, value: c.RA);
            CastlevaniaChronicles_main.func_8001624C(c, m);
            c.RA = e.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(register: 31, address: c.SP + 24u, value: c.RA);
            c.S1 = e.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(register: 17, address: c.SP + 20u, value: c.S1);
            c.S0 = e.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(register: 16, address: c.SP + 16u, value: c.S0);
            uint orig = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(register: 29, rs: 29, immediate: 32, result: c.SP, a: orig);
        }
    }
}
