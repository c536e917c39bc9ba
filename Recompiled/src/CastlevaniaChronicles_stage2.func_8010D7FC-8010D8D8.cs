/*
 * Runs the per-entry tail of a loop over up to 84 entries, where S2 and S0 each advance 180 bytes
 * per entry and S3 counts entries. For one entry, a signed halfword read at S2 goes through a
 * reciprocal-multiply division and then a remainder modulo 14, which indexes a byte table in the
 * stack frame. That byte times 564 picks a record under S4, whose halfword at offset 6 is set from
 * a global before GsSortFastBg, func_8010CF20 and func_8010D164 are called. All four methods end
 * in the same advance-and-test step: while S3 stays below 84 control passes to func_8010D6D4,
 * otherwise RA and S0–S4 are reloaded from the 56-byte frame and it is released. Each register
 * change is mirrored to PgxpCpu only when Pgxp.CpuTracking is set.
 */
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RECOMP_FUNC = System.Runtime.CompilerServices.MethodImplAttribute;
using RECOMP_ALWAYS_INLINE = System.Runtime.CompilerServices.MethodImplOptions;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        [RECOMP_FUNC(RECOMP_ALWAYS_INLINE.NoInlining)]
        public static void func_8010D7FC_stage2(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // ReadU16 zero-extends; the shift left 16 and arithmetic shift right 16 below make it
            // a signed 16-bit value, matching the Lh reported to PGXP.
            c.V1 = memory.ReadU16(c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2, c.V1);}
            {uint alu_res = c.A0; c.A0 = c.A0 | 36409u; if(Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)36409, c.A0, alu_res); }}
            {uint test = c.V1; c.V1 = c.V1 << 16; if(Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, test); }}
            {uint test = c.V1; c.V0 = (uint)((int)c.V1 >> 16); if(Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 16, c.V0, test); }}
            {long t = (long)(int)c.V0 * (long)(int)c.A0; c.LO = (uint)t; c.HI = (uint)(t >> 32); if(Pgxp.CpuTracking) { PgxpCpu.Mult(2, 4, c.HI, c.LO, c.V0, c.A0, true);}}
            // Together with adding A0 to HI and shifting by 3, this constant yields the quotient q
            // of A0 by 14 rounded toward zero, which the later subtraction of 14q turns into a
            // remainder.
            c.A1 = 2454257664u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1);}
            {uint alu_res = c.A1; c.A1 = c.A1 | 9363u; if(Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, (ushort)9363, c.A1, alu_res); }}
            {uint test = c.V1; c.V1 = (uint)((int)c.V1 >> 31); if(Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 31, c.V1, test); }}
            c.A3 = c.HI; if(Pgxp.CpuTracking) { PgxpCpu.Mfhi(7, c.A3, c.HI); }
            {uint test = c.A3; c.V0 = (uint)((int)c.A3 >> 1); if(Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 1, c.V0, test); }}
            {uint alu_a = c.V0; uint alu_b = c.V1; c.V0 = alu_a - alu_b; if(Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, alu_a, alu_b); }}
            {uint test = c.V0; c.V0 = c.V0 << 16; if(Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, test); }}
            {uint test = c.V0; c.A0 = (uint)((int)c.V0 >> 16); if(Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 16, c.A0, test); }}
            {long t = (long)(int)c.A0 * (long)(int)c.A1; c.LO = (uint)t; c.HI = (uint)(t >> 32); if(Pgxp.CpuTracking) { PgxpCpu.Mult(4, 5, c.HI, c.LO, c.A0, c.A1, true);}}
            c.A2 = 13u; if(Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            {uint test = c.V0; c.V0 = (uint)((int)c.V0 >> 31); if(Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, test); }}
            c.A3 = c.HI; if(Pgxp.CpuTracking) { PgxpCpu.Mfhi(7, c.A3, c.HI); }
            {uint alu_a = c.A3; uint alu_b = c.A0; c.V1 = alu_a + alu_b; if(Pgxp.CpuTracking) { PgxpCpu.Add(3, 7, 4, c.V1, alu_a, alu_b); }}
            {uint test = c.V1; c.V1 = (uint)((int)c.V1 >> 3); if(Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 3, c.V1, test); }}
            {uint alu_a = c.V1; uint alu_b = c.V0; c.V1 = alu_a - alu_b; if(Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, alu_a, alu_b); }}
            {uint test = c.V1; c.V0 = c.V1 << 3; if(Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, test); }}
            {uint alu_a = c.V0; uint alu_b = c.V1; c.V0 = alu_a - alu_b; if(Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, alu_a, alu_b); }}
            {uint test = c.V0; c.V0 = c.V0 << 1; if(Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, test); }}
            {uint alu_a = c.A0; uint alu_b = c.V0; c.A0 = alu_a - alu_b; if(Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, alu_a, alu_b); }}
            {uint test = c.A0; c.A0 = c.A0 << 16; if(Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 16, c.A0, test); }}
            {uint test = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if(Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, test); }}
            {uint alu_a = c.SP; uint alu_b = c.A0; c.V0 = alu_a + alu_b; if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 4, c.V0, alu_a, alu_b); }}
            c.V0 = memory.ReadU8(c.V0 + 16u);
            // A loaded byte carries no PGXP value, so tracking for V0 is dropped.
            if(Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } 
            // S1 becomes the second argument to GsSortFastBg.
            c.A1 = c.S1; if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            {uint test = c.V0; c.A0 = c.V0 << 3; if(Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 3, c.A0, test); }}
            {uint alu_a = c.A0; uint alu_b = c.V0; c.A0 = alu_a + alu_b; if(Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, alu_a, alu_b); }}
            {uint test = c.A0; c.A0 = c.A0 << 2; if(Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, test); }}
            {uint alu_a = c.A0; uint alu_b = c.V0; c.A0 = alu_a - alu_b; if(Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, alu_a, alu_b); }}
            {uint test = c.A0; c.A0 = c.A0 << 2; if(Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, test); }}
            {uint alu_a = c.A0; uint alu_b = c.V0; c.A0 = alu_a + alu_b; if(Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, alu_a, alu_b); }}
            {uint test = c.A0; c.A0 = c.A0 << 2; if(Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, test); }}
            c.V0 = 2148663296u; if(Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);}
            // The global halfword at this fixed address is copied into the selected record below.
            uint address = c.V0 + 3796u;
            c.V0 = memory.ReadU16(address);
            if(Pgxp.CpuTracking) { PgxpCpu.Lh(2, address, c.V0); } 
            {uint alu_a = c.A0; uint alu_b = c.S4; c.A0 = alu_a + alu_b; if(Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 20, c.A0, alu_a, alu_b); }}
            memory.WriteU16(c.A0 + 6u, (ushort)c.V0);
            if(Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 6u, c.V0);}
            // RA is set to the MIPS return address for the callee and PGXP; control actually comes
            // back through the C# call.
            c.RA = 2148587680u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.GsSortFastBg(c, m);
            {
                // func_8010CF20 receives S1 and S0, the pointer that steps 180 bytes per entry.
                c.A0 = c.S1; if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.A1 = c.S0; if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                c.RA = 2148587692u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8010CF20(c, m);
            }
            {
                // func_8010D164 receives S1 only; other argument registers keep whatever the
                // previous call left.
                c.A0 = c.S1; if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.RA = 2148587700u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8010D164(c, m);
            }
            {uint alu_res = c.S2; c.S2 = c.S2 + 180u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)180, c.S2, alu_res); }}
            {uint alu_res = c.S3; c.S3 = c.S3 + 1u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)1, c.S3, alu_res); }}
            // Signed compare against 84; when S3 goes from 83 to 84 the loop ends.
            c.V0 = (uint)((int)c.S3 < 84 ? 1 : 0); if(Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, (short)84, c.V0, c.S3); }
            {uint alu_res = c.S0; c.S0 = c.S0 + 180u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)180, c.S0, alu_res); }}
            // The next entry continues in func_8010D6D4, so the loop runs through calls rather
            // than a C# loop.
            if (c.V0 != 0) {
                func_8010D6D4(c,m);
                return;
            }
            // Reloads RA and S0–S4 from SP+32 through SP+52, the slots of this 56-byte frame, then
            // pops the frame.
            c.RA = memory.ReadU32(c.SP + 52u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 52u, c.RA); } 
            c.S4 = memory.ReadU32(c.SP + 48u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 48u, c.S4); } 
            c.S3 = memory.ReadU32(c.SP + 44u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44u, c.S3); } 
            c.S2 = memory.ReadU32(c.SP + 40u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40u, c.S2); } 
            c.S1 = memory.ReadU32(c.SP + 36u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36u, c.S1); } 
            c.S0 = memory.ReadU32(c.SP + 32u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); } 
            {uint alu_res = c.SP; c.SP = c.SP + 56u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)56, c.SP, alu_res); }}
            return;
        }
        
        /// <summary>
        /// Calls func_8010C264 with S0 in A1 and A0 as earlier code left it, advances S2, and hands
        /// off to func_8010D8D8 for the S3 and S0 advance and the test.
        /// </summary>
        [RECOMP_FUNC(RECOMP_ALWAYS_INLINE.NoInlining)]
        public static void func_8010D8BC(CpuContext c, IMemory m) {
            c.A1 = c.S0; if(Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            c.RA = 2148587716u; if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8010C264(c, m);
            {
                {uint alu_res = c.S2; c.S2 = c.S2 + 180u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)180, c.S2, alu_res); }}
                func_8010D8D8(c, m);
                return;
            }
        }
        
        /// <summary>
        /// Repeats the advance, test and epilogue that end func_8010D7FC_stage2, without that
        /// method's per-entry work.
        /// </summary>
        [RECOMP_FUNC(RECOMP_ALWAYS_INLINE.NoInlining)]
        public static void func_8010D8D4(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            {uint alu_res = c.S2; c.S2 = c.S2 + 180u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)180, c.S2, alu_res); }}
            {uint alu_res = c.S3; c.S3 = c.S3 + 1u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)1, c.S3, alu_res); }}
            c.V0 = (uint)((int)c.S3 < 84 ? 1 : 0); if(Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, (short)84, c.V0, c.S3); }
            {uint alu_res = c.S0; c.S0 = c.S0 + 180u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)180, c.S0, alu_res); }}
            if (c.V0 != 0) {
                func_8010D6D4(c,m);
                return;
            }
            c.RA = memory.ReadU32(c.SP + 52u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 52u, c.RA); } 
            c.S4 = memory.ReadU32(c.SP + 48u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 48u, c.S4); } 
            c.S3 = memory.ReadU32(c.SP + 44u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44u, c.S3); } 
            c.S2 = memory.ReadU32(c.SP + 40u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40u, c.S2); } 
            c.S1 = memory.ReadU32(c.SP + 36u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36u, c.S1); } 
            c.S0 = memory.ReadU32(c.SP + 32u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); } 
            {uint alu_res = c.SP; c.SP = c.SP + 56u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)56, c.SP, alu_res); }}
            return;
        }
        
        /// <summary>
        /// Advance and test without the S2 step, which func_8010D8BC performs before calling here;
        /// once S3 reaches 84 the frame is restored and released as in the other methods.
        /// </summary>
        [RECOMP_FUNC(RECOMP_ALWAYS_INLINE.NoInlining)]
        public static void func_8010D8D8(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            {uint alu_res = c.S3; c.S3 = c.S3 + 1u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)1, c.S3, alu_res); }}
            c.V0 = (uint)((int)c.S3 < 84 ? 1 : 0); if(Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, (short)84, c.V0, c.S3); }
            {uint alu_res = c.S0; c.S0 = c.S0 + 180u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)180, c.S0, alu_res); }}
            if (c.V0 != 0) {
                func_8010D6D4(c,m);
                return;
            }
            c.RA = memory.ReadU32(c.SP + 52u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 52u, c.RA); } 
            c.S4 = memory.ReadU32(c.SP + 48u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 48u, c.S4); } 
            c.S3 = memory.ReadU32(c.SP + 44u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44u, c.S3); } 
            c.S2 = memory.ReadU32(c.SP + 40u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40u, c.S2); } 
            c.S1 = memory.ReadU32(c.SP + 36u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36u, c.S1); } 
            c.S0 = memory.ReadU32(c.SP + 32u);
            if(Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); } 
            {uint alu_res = c.SP; c.SP = c.SP + 56u; if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)56, c.SP, alu_res); }}
            return;
        }
    };
    
};
