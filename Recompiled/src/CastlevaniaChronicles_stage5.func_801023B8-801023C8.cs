/*
 * Builds a 16-byte parameter record on the stack at SP+16 from one entry of two per-index tables,
 * then passes control to the routine at 0x80102444 through the dispatcher. S2 picks the entry: it
 * indexes a word table at SP+72 with stride 4 and a byte table at SP+56 with stride 1, and each
 * pass advances it by one, while S0 counts passes and S1 steps down by 32. func_801023B8 first
 * zeroes S0 and seeds S1, S5 and A0, then runs the same steps as func_801023C8, which expects
 * those registers to hold values already. When Pgxp.CpuTracking is on, every register or memory
 * change is also reported to PgxpCpu using MIPS register numbers.
 */
using Recompiled;

namespace Recompiled {
    using Context = RecompOne.Runtime.Context.CpuContext;
    using IMemory = RecompOne.Runtime.Memory.IMemory;
    using PSMemory = RecompOne.Runtime.Memory.PSMemory;
    using System.Runtime.CompilerServices;
    using System.Numerics;
    using Dispatcher = RecompOne.Runtime.Dispatch.Dispatcher;
    using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
    using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

    public static partial class CastlevaniaChronicles_stage5 {
        /// <summary>
        /// Entry that sets up the pass state: S0 starts at zero, S5 takes S3, S1 takes FP, and A0
        /// points at the record at SP+16 that the following steps fill.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801023B8(Context c, IMemory m) {
            PSMemory e = (PSMemory)m;
            // The numbers in the PgxpCpu calls are MIPS register indices, here 16 for S0 and 0 for
            // the zero register, so tracking mirrors the same move.
            c.S0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); };
            c.S5 = c.S3; if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 19, c.S5); };
            c.S1 = c.FP; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 30, c.S1); };
            uint t_sp = c.SP;
            c.A0 = (c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, t_sp); };
            uint t_s2_0 = c.S2;
            // Word-table offset is S2 times 4, so with S2 = 2 the word comes from SP+72+8 = SP+80
            // and the byte from SP+56+2 = SP+58.
            c.V0 = (c.S2 << 2); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 2, c.V0, t_s2_0); };
            uint t_sp_0 = c.SP;
            uint t_v0 = c.V0;
            c.V0 = (t_sp_0 + t_v0); if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, t_sp_0, t_v0); };
            c.A1 = c.S7; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); };
            uint t_sp_1 = c.SP;
            c.V1 = (c.SP + 56); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)56, c.V1, t_sp_1); };
            uint t_v1 = c.V1;
            uint t_s2_1 = c.S2;
            c.V1 = (t_v1 + t_s2_1); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 18, c.V1, t_v1, t_s2_1); };
            { uint address = c.V0 + 72; c.V0 = e.ReadU32(address); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address, c.V0); } }
            // A2 = 16 goes to the dispatched routine and is also added to the halfword read from
            // SP+156 before that is stored at SP+22.
            c.A2 = 16; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            e.WriteU32((c.SP + 16), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 16), c.V0); }
            // The same byte at V1 is read three times, once per bit field, and each byte load
            // reports Invalidate for its destination register instead of a tracked value.
            c.V0 = e.ReadU8(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint t_s2_2 = c.S2;
            // S2 advances only after V1 has been formed, so all three byte reads still use the old
            // index.
            c.S2 = (c.S2 + 1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)1, c.S2, t_s2_2); };
            uint t_v0_0 = c.V0;
            // The top two bits give 0 to 3, and adding 4 stores 4 to 7 at SP+28; for byte 0xD3
            // (211) that is 3 + 4 = 7.
            c.V0 = (c.V0 >> 6); if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 6, c.V0, t_v0_0); };
            uint t_v0_1 = c.V0;
            c.V0 = (c.V0 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4, c.V0, t_v0_1); };
            e.WriteU16((c.SP + 28), (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP + 28), c.V0); }
            c.V0 = e.ReadU8(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A3 = e.ReadU16((c.SP + 152)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, (c.SP + 152), c.A3); }
            uint t_v0_2 = c.V0;
            // The low three bits move up to bits 5 to 7, giving 0 to 224 in steps of 32; for 211
            // this is 3 << 5 = 96, stored as a single byte at SP+30.
            c.V0 = (c.V0 & 7); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, t_v0_2); };
            uint t_v0_3 = c.V0;
            c.V0 = (c.V0 << 5); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, t_v0_3); };
            e.WriteU8((c.SP + 30), (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.SP + 30), c.V0); }
            c.V1 = e.ReadU8(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = e.ReadU16((c.SP + 156)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (c.SP + 156), c.V0); }
            uint t_s0 = c.S0;
            c.S0 = (c.S0 + 1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, t_s0); };
            // S1 is stored before it drops by 32, so the record gets the current value and the
            // next pass sees one that is 32 lower.
            e.WriteU16((c.SP + 40), (ushort)c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, (c.SP + 40), c.S1); }
            uint t_s1 = c.S1;
            c.S1 = (c.S1 - 32); if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)-32, c.S1, t_s1); };
            e.WriteU16((c.SP + 42), (ushort)c.S5); if (Pgxp.CpuTracking) { PgxpCpu.Sh(21, (c.SP + 42), c.S5); }
            // The halfword from SP+152 goes to SP+20 unchanged, while the one from SP+156 is
            // stored at SP+22 with 16 added.
            e.WriteU16((c.SP + 20), (ushort)c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, (c.SP + 20), c.A3); }
            uint t_v0_4 = c.V0;
            uint t_a2 = c.A2;
            c.V0 = (t_v0_4 + t_a2); if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, t_v0_4, t_a2); };
            e.WriteU16((c.SP + 22), (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP + 22), c.V0); }
            c.V0 = 32; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            uint t_v1_1 = c.V1;
            // Bits 3 to 5 of the byte are shifted into bits 5 to 7 and left in V1 for the callee
            // rather than stored; for 211, 211 << 2 = 844 and 844 & 224 = 64.
            c.V1 = (c.V1 << 2); if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, t_v1_1); };
            uint t_v1_0 = c.V1;
            c.V1 = (c.V1 & 224); if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)224, c.V1, t_v1_0); };
            e.WriteU16((c.SP + 24), (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP + 24), c.V0); }
            // The call leaves A1 = S7, A2 = 16 and V1 holding the last field, and returns straight
            // after. In this path A0 is the record address set above.
            Dispatcher.Call(c, m, 0x80102444u); return;
        }
        
        /// <summary>
        /// Entry that skips the setup, so S0, S1, S5 and A0 must already hold their values in the
        /// context; the record it builds has the same layout as in func_801023B8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801023C8(Context c, IMemory m) {
            PSMemory e = (PSMemory)m;
            uint t_s2_0 = c.S2;
            c.V0 = (c.S2 << 2); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 2, c.V0, t_s2_0); };
            uint t_sp_0 = c.SP;
            uint t_v0 = c.V0;
            c.V0 = (t_sp_0 + t_v0); if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, t_sp_0, t_v0); };
            c.A1 = c.S7; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); };
            uint t_sp_1 = c.SP;
            c.V1 = (c.SP + 56); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)56, c.V1, t_sp_1); };
            uint t_v1 = c.V1;
            uint t_s2_1 = c.S2;
            c.V1 = (t_v1 + t_s2_1); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 18, c.V1, t_v1, t_s2_1); };
            { uint address = c.V0 + 72; c.V0 = e.ReadU32(address); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address, c.V0); } }
            c.A2 = 16; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            e.WriteU32((c.SP + 16), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 16), c.V0); }
            c.V0 = e.ReadU8(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint t_s2_2 = c.S2;
            c.S2 = (c.S2 + 1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)1, c.S2, t_s2_2); };
            uint t_v0_0 = c.V0;
            c.V0 = (c.V0 >> 6); if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 6, c.V0, t_v0_0); };
            uint t_v0_1 = c.V0;
            c.V0 = (c.V0 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4, c.V0, t_v0_1); };
            e.WriteU16((c.SP + 28), (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP + 28), c.V0); }
            c.V0 = e.ReadU8(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A3 = e.ReadU16((c.SP + 152)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, (c.SP + 152), c.A3); }
            uint t_v0_2 = c.V0;
            c.V0 = (c.V0 & 7); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, t_v0_2); };
            uint t_v0_3 = c.V0;
            c.V0 = (c.V0 << 5); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, t_v0_3); };
            e.WriteU8((c.SP + 30), (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.SP + 30), c.V0); }
            // This third read supplies the field that goes to the callee in V1; S2 has already
            // moved on but V1 still holds the old address.
            c.V1 = e.ReadU8(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = e.ReadU16((c.SP + 156)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (c.SP + 156), c.V0); }
            uint t_s0 = c.S0;
            c.S0 = (c.S0 + 1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, t_s0); };
            e.WriteU16((c.SP + 40), (ushort)c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, (c.SP + 40), c.S1); }
            uint t_s1 = c.S1;
            c.S1 = (c.S1 - 32); if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)-32, c.S1, t_s1); };
            e.WriteU16((c.SP + 42), (ushort)c.S5); if (Pgxp.CpuTracking) { PgxpCpu.Sh(21, (c.SP + 42), c.S5); }
            e.WriteU16((c.SP + 20), (ushort)c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, (c.SP + 20), c.A3); }
            uint t_v0_4 = c.V0;
            uint t_a2 = c.A2;
            c.V0 = (t_v0_4 + t_a2); if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, t_v0_4, t_a2); };
            e.WriteU16((c.SP + 22), (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP + 22), c.V0); }
            c.V0 = 32; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            uint t_v1_1 = c.V1;
            c.V1 = (c.V1 << 2); if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, t_v1_1); };
            uint t_v1_0 = c.V1;
            c.V1 = (c.V1 & 224); if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)224, c.V1, t_v1_0); };
            e.WriteU16((c.SP + 24), (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP + 24), c.V0); }
            // This is the same exit as in func_801023B8, and A0 here is whatever the context held
            // on entry.
            Dispatcher.Call(c, m, 0x80102444u); return;
        }
    }
}
