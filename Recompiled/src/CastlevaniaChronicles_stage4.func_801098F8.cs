/*
 * Runs one update step for an object whose base address arrives in A0, working directly on
 * emulated CPU registers and memory. It bumps two counters and steps a small cyclic index at +120,
 * then takes one of two paths chosen by the byte at +5. The nonzero path moves four coordinate
 * pairs by their velocities and adds 32 to each pair's second velocity. The zero path moves one
 * pair and may run call sequences chosen by the byte at +2 and by a lower bound on +92. Both paths
 * end with -1 checks that can hand the object to func_80029498. Every register change is also
 * reported to PgxpCpu when Pgxp.CpuTracking is set, using register indices such as 0x1D for SP and
 * 0x1F for RA.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801098F8(CpuContext c, IMemory m) {
        // The IMemory argument is cast to PSMemory, so passing any other implementation throws
        // InvalidCastException here before any state changes.
        PSMemory mem =  (PSMemory)m;
        
        // CpuTemp keeps a register's value from before an update, so the tracking call can receive
        // both the old and the new value.
        uint CpuTemp;
        // finish starts false and becomes true only when a path's final -1 check succeeds; it
        // selects the shared func_80029498 call near the end.
        bool finish = false;
        
        CpuTemp = c.SP;
        // Reserves a 32-byte stack frame, whose slots at 16 to 28 hold S0, S1, S2 and RA so they
        // can be restored whichever branch runs.
        c.SP = c.SP - 32;
        // When Pgxp.CpuTracking is on, each operation is repeated to PgxpCpu with the destination
        // and source register indices and the values involved.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(0x0000001D,0x0000001D,-32,c.SP,CpuTemp);
        mem.WriteU32(c.SP + 16, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000010,c.SP + 16,c.S0);
        // S0 keeps the object base for the whole routine, because A0 is reused for arguments and
        // arithmetic and the code relies on S0 surviving the calls below.
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(0x00000010,0x00000004,c.S0);
        mem.WriteU32(c.SP + 28, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x0000001F,c.SP + 28,c.RA);
        mem.WriteU32(c.SP + 24, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000012,c.SP + 24,c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000011,c.SP + 20,c.S1);
        // The 16-bit field at +84 is incremented and written back as a ushort, so 65535 wraps to
        // 0.
        c.V0 = mem.ReadU16(c.S0 + 84);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(0x00000002,c.S0 + 84,c.V0);
        CpuTemp = c.V0;
        c.V0 = c.V0 + 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(0x00000002,0x00000002,1,c.V0,CpuTemp);
        mem.WriteU16(c.S0 + 84, (ushort) c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0x00000002,c.S0 + 84,c.V0);
        // The word at +116 is loaded and incremented here but stored only inside each branch, and
        // both branches then compare the new value against 3.
        c.V0 = mem.ReadU32(c.S0 + 116);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000002,c.S0 + 116,c.V0);
        // The byte at +5 selects the update path; byte loads are reported to the tracker as
        // Invalidate rather than as a tracked load.
        c.V1 = mem.ReadU8(c.S0 + 5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(0x00000003);
        CpuTemp = c.V0;
        c.V0 = c.V0 + 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(0x00000002,0x00000002,1,c.V0,CpuTemp);
        // A nonzero byte +5 moves four pairs and runs the func_80109B84 checks; zero takes the
        // single-pair path that uses the flag at +2 and the bound on +92.
        if (c.V1 != 0) {
            mem.WriteU32(c.S0 + 116, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000002,c.S0 + 116,c.V0);
            CpuTemp = c.V0;
            // This is a signed compare: counter values below 3 stay stored as they are, while 3 or
            // more reset +116 and advance the index at +120.
            c.V0 = (int)c.V0 < 3 ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(0x00000002,0x00000002,3,c.V0,CpuTemp);
            if (c.V0 != 0) {
                // A0 is set to S0 in both arms because the else arm uses A0 as scratch for the
                // remainder and has to set it back afterwards.
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(0x00000004,0x00000010,c.A0);
            } else {
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(0x00000004,0x00000010,c.A0);
                // With the OR below this builds 0x55555556; the HI word of a signed multiply by
                // that value is the dividend divided by 3.
                c.V0 = 1431633920;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(0x00000002,c.V0);
                c.A0 = mem.ReadU32(c.S0 + 120);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000004,c.S0 + 120,c.A0);
                CpuTemp = c.V0;
                c.V0 = c.V0 | 21846;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(0x00000002,0x00000002,21846,c.V0,CpuTemp);
                CpuTemp = c.A0;
                // A0 is the old +120 plus 1, and the steps through the subtraction reduce it
                // modulo 3. Example: old 2 gives A0 = 3, 3 × 0x55555556 = 0x1_0000_0002, HI = 1,
                // so q = 1, 3q = 3, and 3 − 3 = 0 is stored.
                c.A0 = c.A0 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(0x00000004,0x00000004,1,c.A0,CpuTemp);
                CpuTemp = c.A0;
                uint CpuTemp1 = c.V0;
                long CpuResultSigned = (long)(int)CpuTemp * (long)(int)CpuTemp1;
                c.LO = (uint)CpuResultSigned;
                c.HI = (uint)(CpuResultSigned >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(0x00000004,0x00000002,c.HI,c.LO,CpuTemp,CpuTemp1,true);
                mem.WriteU32(c.S0 + 116, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000000,c.S0 + 116,0);
                CpuTemp = c.A0;
                // V1 is -1 for a negative dividend and 0 otherwise, so subtracting it from HI
                // rounds the quotient toward zero.
                c.V1 = (uint)((int)c.A0 >> 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(0x00000003,0x00000004,31,c.V1,CpuTemp);
                c.A3 = c.HI;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(0x00000007,c.A3,c.HI);
                uint CpuTemp5 = c.A3;
                uint CpuTemp6 = c.V1;
                c.V1 = CpuTemp5 - CpuTemp6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(0x00000003,0x00000007,0x00000003,c.V1,CpuTemp5,CpuTemp6);
                CpuTemp = c.V1;
                // Shifting q left by one and adding q gives 3q without a second multiply;
                // subtracting 3q from A0 leaves the remainder.
                c.V0 = c.V1 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(0x00000002,0x00000003,1,c.V0,CpuTemp);
                uint CpuTemp3 = c.V0;
                uint CpuTemp4 = c.V1;
                c.V0 = CpuTemp3 + CpuTemp4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(0x00000002,0x00000002,0x00000003,c.V0,CpuTemp3,CpuTemp4);
                uint CpuTemp7 = c.A0;
                uint CpuTemp8 = c.V0;
                c.A0 = CpuTemp7 - CpuTemp8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(0x00000004,0x00000004,0x00000002,c.A0,CpuTemp7,CpuTemp8);
                // On this path +120 therefore cycles through 0, 1 and 2, while the other path
                // wraps it with &3 over 0 to 3.
                mem.WriteU32(c.S0 + 120, c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000004,c.S0 + 120,c.A0);
                // A0 held the remainder, so it is pointed back at the object before the coordinate
                // updates and the func_80027134 call.
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(0x00000004,0x00000010,c.A0);
            }
            // Each coordinate is advanced by its own velocity word: (88,92) += (96,100), (124,128)
            // += (148,152), (132,136) += (156,160) and (140,144) += (164,168). The loads are
            // interleaved so that each sum uses values read before its store.
            c.V0 = mem.ReadU32(c.S0 + 88);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000002,c.S0 + 88,c.V0);
            c.A1 = mem.ReadU32(c.S0 + 96);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000005,c.S0 + 96,c.A1);
            c.V1 = mem.ReadU32(c.S0 + 92);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000003,c.S0 + 92,c.V1);
            c.A2 = mem.ReadU32(c.S0 + 100);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000006,c.S0 + 100,c.A2);
            uint CpuTemp9 = c.V0;
            uint CpuTemp10 = c.A1;
            c.V0 = CpuTemp9 + CpuTemp10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(0x00000002,0x00000002,0x00000005,c.V0,CpuTemp9,CpuTemp10);
            mem.WriteU32(c.S0 + 88, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000002,c.S0 + 88,c.V0);
            c.V0 = mem.ReadU32(c.S0 + 124);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000002,c.S0 + 124,c.V0);
            c.A1 = mem.ReadU32(c.S0 + 148);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000005,c.S0 + 148,c.A1);
            uint CpuTemp11 = c.V1;
            uint CpuTemp12 = c.A2;
            c.V1 = CpuTemp11 + CpuTemp12;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(0x00000003,0x00000003,0x00000006,c.V1,CpuTemp11,CpuTemp12);
            mem.WriteU32(c.S0 + 92, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000003,c.S0 + 92,c.V1);
            c.V1 = mem.ReadU32(c.S0 + 128);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000003,c.S0 + 128,c.V1);
            c.A2 = mem.ReadU32(c.S0 + 152);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000006,c.S0 + 152,c.A2);
            uint CpuTemp13 = c.V0;
            uint CpuTemp14 = c.A1;
            c.V0 = CpuTemp13 + CpuTemp14;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(0x00000002,0x00000002,0x00000005,c.V0,CpuTemp13,CpuTemp14);
            mem.WriteU32(c.S0 + 124, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000002,c.S0 + 124,c.V0);
            c.V0 = mem.ReadU32(c.S0 + 132);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000002,c.S0 + 132,c.V0);
            c.A1 = mem.ReadU32(c.S0 + 156);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000005,c.S0 + 156,c.A1);
            uint CpuTemp15 = c.V1;
            uint CpuTemp16 = c.A2;
            c.V1 = CpuTemp15 + CpuTemp16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(0x00000003,0x00000003,0x00000006,c.V1,CpuTemp15,CpuTemp16);
            mem.WriteU32(c.S0 + 128, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000003,c.S0 + 128,c.V1);
            c.V1 = mem.ReadU32(c.S0 + 136);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000003,c.S0 + 136,c.V1);
            c.A2 = mem.ReadU32(c.S0 + 160);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000006,c.S0 + 160,c.A2);
            uint CpuTemp17 = c.V0;
            uint CpuTemp18 = c.A1;
            c.V0 = CpuTemp17 + CpuTemp18;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(0x00000002,0x00000002,0x00000005,c.V0,CpuTemp17,CpuTemp18);
            mem.WriteU32(c.S0 + 132, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000002,c.S0 + 132,c.V0);
            c.V0 = mem.ReadU32(c.S0 + 140);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000002,c.S0 + 140,c.V0);
            c.A1 = mem.ReadU32(c.S0 + 164);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000005,c.S0 + 164,c.A1);
            uint CpuTemp19 = c.V1;
            uint CpuTemp20 = c.A2;
            c.V1 = CpuTemp19 + CpuTemp20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(0x00000003,0x00000003,0x00000006,c.V1,CpuTemp19,CpuTemp20);
            mem.WriteU32(c.S0 + 136, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000003,c.S0 + 136,c.V1);
            c.V1 = mem.ReadU32(c.S0 + 144);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000003,c.S0 + 144,c.V1);
            c.A2 = mem.ReadU32(c.S0 + 168);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000006,c.S0 + 168,c.A2);
            uint CpuTemp21 = c.V0;
            uint CpuTemp22 = c.A1;
            c.V0 = CpuTemp21 + CpuTemp22;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(0x00000002,0x00000002,0x00000005,c.V0,CpuTemp21,CpuTemp22);
            mem.WriteU32(c.S0 + 140, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000002,c.S0 + 140,c.V0);
            // Once the positions have moved, the second velocity of every pair (+100, +152, +160,
            // +168) grows by 32, so the increase only shows on the next call. Example: a velocity
            // of 0 leaves its coordinate unchanged now and adds 32 next time.
            c.V0 = mem.ReadU32(c.S0 + 100);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000002,c.S0 + 100,c.V0);
            uint CpuTemp23 = c.V1;
            uint CpuTemp24 = c.A2;
            c.V1 = CpuTemp23 + CpuTemp24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(0x00000003,0x00000003,0x00000006,c.V1,CpuTemp23,CpuTemp24);
            mem.WriteU32(c.S0 + 144, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000003,c.S0 + 144,c.V1);
            c.V1 = mem.ReadU32(c.S0 + 152);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000003,c.S0 + 152,c.V1);
            CpuTemp = c.V0;
            c.V0 = c.V0 + 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(0x00000002,0x00000002,32,c.V0,CpuTemp);
            CpuTemp = c.V1;
            c.V1 = c.V1 + 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(0x00000003,0x00000003,32,c.V1,CpuTemp);
            mem.WriteU32(c.S0 + 152, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000003,c.S0 + 152,c.V1);
            // V1 takes the +168 value still held in A2 from the earlier load, so +168 is not read
            // again before its +32 store.
            c.V1 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(0x00000003,0x00000006,c.V1);
            mem.WriteU32(c.S0 + 100, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000002,c.S0 + 100,c.V0);
            c.V0 = mem.ReadU32(c.S0 + 160);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000002,c.S0 + 160,c.V0);
            CpuTemp = c.V1;
            c.V1 = c.V1 + 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(0x00000003,0x00000003,32,c.V1,CpuTemp);
            mem.WriteU32(c.S0 + 168, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000003,c.S0 + 168,c.V1);
            CpuTemp = c.V0;
            c.V0 = c.V0 + 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(0x00000002,0x00000002,32,c.V0,CpuTemp);
            mem.WriteU32(c.S0 + 160, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000002,c.S0 + 160,c.V0);
            // Before every call, RA is loaded with a fixed constant, so each callee receives a
            // known return address value on every path.
            c.RA = 2148571908;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(0x0000001F,c.RA);
            // The result in V0 is kept in S1, and only -1 lets the chain of checks continue.
            CastlevaniaChronicles_main.func_80027134(c, m);
            c.S1 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(0x00000011,0x00000002,c.S1);
            c.V0 = unchecked((uint)-1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(0x00000002,c.V0);
            // Each func_80109B84 call gets one coordinate pair in A0 and A1. Comparing with S1 and
            // then with S2 is the same as comparing with -1, because each of those registers was
            // just shown to hold -1.
            if (c.S1 == c.V0) {
                c.A0 = mem.ReadU32(c.S0 + 124);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000004,c.S0 + 124,c.A0);
                c.A1 = mem.ReadU32(c.S0 + 128);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000005,c.S0 + 128,c.A1);
                c.RA = 2148571940;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(0x0000001F,c.RA);
                func_80109B84(c, m);
                c.S2 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(0x00000012,0x00000002,c.S2);
                if (c.S2 == c.S1) {
                    c.A0 = mem.ReadU32(c.S0 + 132);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000004,c.S0 + 132,c.A0);
                    c.A1 = mem.ReadU32(c.S0 + 136);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000005,c.S0 + 136,c.A1);
                    c.RA = 2148571968;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(0x0000001F,c.RA);
                    func_80109B84(c, m);
                    c.S1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(0x00000011,0x00000002,c.S1);
                    if (c.S1 == c.S2) {
                        c.A0 = mem.ReadU32(c.S0 + 140);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000004,c.S0 + 140,c.A0);
                        c.A1 = mem.ReadU32(c.S0 + 144);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000005,c.S0 + 144,c.A1);
                        c.RA = 2148571996;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(0x0000001F,c.RA);
                        func_80109B84(c, m);
                        // finish is set only when func_80027134 and all three func_80109B84 calls
                        // returned -1; any other result anywhere skips the final call.
                        finish = c.V0 == c.S1;
                    }
                }
            }
        } else {
            // Byte +5 is zero here; the counter is stored and, once it reaches 3, reset while +120
            // advances.
            mem.WriteU32(c.S0 + 116, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000002,c.S0 + 116,c.V0);
            CpuTemp = c.V0;
            c.V0 = (int)c.V0 < 3 ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(0x00000002,0x00000002,3,c.V0,CpuTemp);
            if (c.V0 == 0) {
                c.V0 = mem.ReadU32(c.S0 + 120);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000002,c.S0 + 120,c.V0);
                mem.WriteU32(c.S0 + 116, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000000,c.S0 + 116,0);
                CpuTemp = c.V0;
                // Here the index wraps with &3. Example: 3 + 1 = 4 and 4 & 3 = 0, so +120 runs
                // through 0 to 3 on this path.
                c.V0 = c.V0 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(0x00000002,0x00000002,1,c.V0,CpuTemp);
                CpuTemp = c.V0;
                c.V0 = c.V0 & 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(0x00000002,0x00000002,3,c.V0,CpuTemp);
                mem.WriteU32(c.S0 + 120, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000002,c.S0 + 120,c.V0);
            }
            // Byte +2 chooses between simply moving the first pair and running the call sequence
            // in the else arm.
            c.V0 = mem.ReadU8(c.S0 + 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(0x00000002);
            if (c.V0 != 0) {
                // Only the (88,92) pair moves on this path, by (96,100), and no constant is added
                // to the velocities.
                c.V0 = mem.ReadU32(c.S0 + 88);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000002,c.S0 + 88,c.V0);
                c.A0 = mem.ReadU32(c.S0 + 96);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000004,c.S0 + 96,c.A0);
                c.V1 = mem.ReadU32(c.S0 + 92);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000003,c.S0 + 92,c.V1);
                c.A1 = mem.ReadU32(c.S0 + 100);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000005,c.S0 + 100,c.A1);
                uint CpuTemp1 = c.V0;
                uint CpuTemp2 = c.A0;
                c.V0 = CpuTemp1 + CpuTemp2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(0x00000002,0x00000002,0x00000004,c.V0,CpuTemp1,CpuTemp2);
                uint CpuTemp3 = c.V1;
                uint CpuTemp4 = c.A1;
                c.V1 = CpuTemp3 + CpuTemp4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(0x00000003,0x00000003,0x00000005,c.V1,CpuTemp3,CpuTemp4);
                mem.WriteU32(c.S0 + 88, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000002,c.S0 + 88,c.V0);
                mem.WriteU32(c.S0 + 92, c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0x00000003,c.S0 + 92,c.V1);
            } else {
                // A0 = 18 is the only argument set up for func_80016348; the same value goes to it
                // in the threshold sequence below.
                c.A0 = 18;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(0x00000004,c.A0);
                c.RA = 2148571536;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(0x0000001F,c.RA);
                CastlevaniaChronicles_main.func_80016348(c, m);
                // The +88/+92 pair is loaded after func_80016348 returns, so it holds memory as
                // that call left it. Byte +3 is cleared before func_80027EDC receives S0 and the
                // pair.
                c.A1 = mem.ReadU32(c.S0 + 88);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000005,c.S0 + 88,c.A1);
                c.A2 = mem.ReadU32(c.S0 + 92);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000006,c.S0 + 92,c.A2);
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(0x00000004,0x00000010,c.A0);
                mem.WriteU8(c.S0 + 3, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3,0);
                c.RA = 2148571556;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(0x0000001F,c.RA);
                CastlevaniaChronicles_main.func_80027EDC(c, m);
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(0x00000004,0x00000010,c.A0);
                c.RA = 2148571564;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(0x0000001F,c.RA);
                // func_80029498 can run here and then again at the end if finish is set.
                CastlevaniaChronicles_main.func_80029498(c, m);
            }
            // The value at +92 is divided by 256, rounding toward zero, because negatives get 255
            // added before the arithmetic shift. Example: -1 gives 254 >> 8 = 0, -256 gives -1 >>
            // 8 = -1, and 51200 gives 200.
            c.V0 = mem.ReadU32(c.S0 + 92);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000002,c.S0 + 92,c.V0);
            if ((int)c.V0 < 0) {
                CpuTemp = c.V0;
                c.V0 = c.V0 + 255;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(0x00000002,0x00000002,255,c.V0,CpuTemp);
            }
            CpuTemp = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(0x00000002,0x00000002,8,c.V0,CpuTemp);
            CpuTemp = c.V0;
            // Quotients of 200 or more, meaning +92 values from 51200 up, run the sequence in the
            // else arm; smaller values only set A0.
            c.V0 = (int)c.V0 < 200 ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(0x00000002,0x00000002,200,c.V0,CpuTemp);
            if (c.V0 != 0) {
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(0x00000004,0x00000010,c.A0);
            } else {
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(0x00000004,0x00000010,c.A0);
                // The +88/+92 pair goes to func_80027CFC after byte +3 is cleared; then
                // func_80016348 gets 18 and func_80029498 gets the object.
                c.A1 = mem.ReadU32(c.S0 + 88);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000005,c.S0 + 88,c.A1);
                c.A2 = mem.ReadU32(c.S0 + 92);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000006,c.S0 + 92,c.A2);
                mem.WriteU8(c.S0 + 3, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3,0);
                c.RA = 2148571616;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(0x0000001F,c.RA);
                CastlevaniaChronicles_main.func_80027CFC(c, m);
                c.A0 = 18;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(0x00000004,c.A0);
                c.RA = 2148571624;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(0x0000001F,c.RA);
                CastlevaniaChronicles_main.func_80016348(c, m);
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(0x00000004,0x00000010,c.A0);
                c.RA = 2148571632;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(0x0000001F,c.RA);
                CastlevaniaChronicles_main.func_80029498(c, m);
            }
            // func_80027134 runs on every zero-byte path after any calls above, and a -1 result
            // sets finish.
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(0x00000004,0x00000010,c.A0);
            c.RA = 2148571640;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(0x0000001F,c.RA);
            CastlevaniaChronicles_main.func_80027134(c, m);
            c.V1 = unchecked((uint)-1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(0x00000003,c.V1);
            finish = c.V0 == c.V1;
        }
        // Both main branches meet here, and the object goes to func_80029498 only if finish was
        // set.
        if (finish) {
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(0x00000004,0x00000010,c.A0);
            c.RA = 2148572012;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(0x0000001F,c.RA);
            CastlevaniaChronicles_main.func_80029498(c, m);
        }
        // Restores RA, S2, S1 and S0 from the frame and releases the 32 bytes, so the caller gets
        // these registers back with the values they had on entry.
        c.RA = mem.ReadU32(c.SP + 28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x0000001F,c.SP + 28,c.RA);
        c.S2 = mem.ReadU32(c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000012,c.SP + 24,c.S2);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000011,c.SP + 20,c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(0x00000010,c.SP + 16,c.S0);
        CpuTemp = c.SP;
        c.SP = c.SP + 32;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(0x0000001D,0x0000001D,32,c.SP,CpuTemp);
        return;
    }
    
}
