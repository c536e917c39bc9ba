/*
 * Two stage-level dispatch routines expressed as C# over a CpuContext register file and PSMemory,
 * following MIPS calling conventions. func_8010B72C_stage8 walks 84 records of 180 bytes starting
 * at the address in A1. For each record whose byte 4 equals 1, it passes A0 and the record address
 * to one of eight handlers chosen by the record's byte 1. func_8010B8A8 reads byte 5 of the
 * structure at A0, rejects values of 11 or more, and jumps through a word table at 0x80100CCC to a
 * handler or straight to its exit. Both build a stack frame, save RA and any callee-saved
 * registers they use, and restore them before returning; whenever CpuTracking is on, each register
 * change is also reported to the PGXP CPU tracker by register number.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        // ra=Return address, at=Assembler temporary, zero=Read-only zero, sp=Stack pointer, gp=Global pointer, fp=Frame pointer, k0=Kernel register 0, k1=Kernel register 1
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        public static void func_8010B72C_stage8(CpuContext c, IMemory m) {
            // The cast assumes the memory passed in is a PSMemory; any other IMemory
            // implementation throws here.
            PSMemory e = (PSMemory)m;
            {
                uint var_sp = c.SP;
                // Reserves a 40-byte frame; offsets 16 to 32 hold S0, S1, S2, S3 and RA, and the
                // same offsets are read back in the epilogue.
                c.SP = c.SP - 40;
                if (CpuTracking) Addi(29, 29, -40, c. SP, var_sp);
            }
            e.WriteU32(c.SP + 20, c.S1);
            if (CpuTracking) Sw(17, c.SP + 20, c.S1);
            // S1 keeps the caller's A0 for the whole loop, because each handler call below is
            // given it again in A0 and the callees are free to overwrite A0.
            c.S1 = c.A0;
            if (CpuTracking) Move(17, 4, c.S1);
            e.WriteU32(c.SP + 16, c.S0);
            if (CpuTracking) Sw(16, c.SP + 16, c.S0);
            // S0 is the current record's base address; it starts at A1 and advances by 180 each
            // iteration.
            c.S0 = c.A1;
            if (CpuTracking) Move(16, 5, c.S0);
            e.WriteU32(c.SP + 28, c.S3);
            if (CpuTracking) Sw(19, c.SP + 28, c.S3);
            // S3 is the record counter, running from 0 up to 84.
            c.S3 = 0;
            if (CpuTracking) Move(19, 0, c.S3);
            e.WriteU32(c.SP + 24, c.S2);
            if (CpuTracking) Sw(18, c.SP + 24, c.S2);
            {
                uint var_s0 = c.S0;
                // S2 is kept equal to S0 + 1 throughout, since both advance by 180 each pass; so
                // S2 + 3 addresses record byte 4 and S2 addresses record byte 1.
                c.S2 = c.S0 + 1;
                if (CpuTracking) Addi(18, 16, 1, c. S2, var_s0);
            }
            // RA must be saved because the handler calls below overwrite it with their return
            // addresses.
            e.WriteU32(c.SP + 32, c.RA);
            if (CpuTracking) Sw(31, c.SP + 32, c.RA);
L_8010B754:
            Poll(c, m);
            // Record byte 4 acts as the gate: only the value 1 leads into the type dispatch, and
            // any other value skips the record.
            c.V1 = e.ReadU8(c.S2 + 3);
            if (CpuTracking) Invalidate(3);
            c.V0 = 1;
            if(CpuTracking) Const(2, c.V0);
            if (c.V1 == c.V0) goto L_8010B764;
            c.V0 = 36;
            if(CpuTracking) Const(2, c.V0);
            // Setting V0 to 36 has no effect on the skip path; the code goes straight to the S2
            // advance at L_8010B878.
            goto L_8010B878;
L_8010B764:
            c.V0 = 36;
            if(CpuTracking) Const(2, c.V0);
            // Record byte 1 selects the handler through a binary search on signed comparisons:
            // below 37 it tests 15, then 14 or 16; from 37 up it tests 141, then 43 below that, or
            // 167 and 168 above. For example, a type of 167 fails the 36 test, is not below 37, is
            // not 141, is not below 142, and matches at L_8010B7D4.
            c.V1 = e.ReadU8(c.S2);
            if (CpuTracking) Invalidate(3);
            if (c.V1 == c.V0) {
                uint var_v1 = c.V1;
                // The slti result is computed before the jump because the 36 path ignores it,
                // while the fall-through path needs it for the next range split.
                c.V0 = (uint)((int)c.V1 < 37 ? 1 : 0);
                if (CpuTracking) Slti(2, 3, 37, c. V0, var_v1);
                goto L_8010B814;
            }
            {
                uint var_v1 = c.V1;
                c.V0 = (uint)((int)c.V1 < 37 ? 1 : 0);
                if (CpuTracking) Slti(2, 3, 37, c. V0, var_v1);
            }
            if (c.V0 == 0) {
                c.V0 = 15;
                if(CpuTracking) Const(2, c.V0);
                goto L_8010B7B0;
            }
            c.V0 = 15;
            if(CpuTracking) Const(2, c.V0);
            // Only a type of exactly 15 reaches func_80026AC8; types from 16 to 36 go on to test
            // 16 at L_8010B79C.
            if (c.V1 == c.V0) {
                uint var_v1 = c.V1;
                c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
                if (CpuTracking) Slti(2, 3, 16, c. V0, var_v1);
                goto L_8010B7F0;
            }
            {
                uint var_v1 = c.V1;
                c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
                if (CpuTracking) Slti(2, 3, 16, c. V0, var_v1);
            }
            if (c.V0 == 0) {
                c.V0 = 14;
                if(CpuTracking) Const(2, c.V0);
                goto L_8010B79C;
            }
            c.V0 = 14;
            if(CpuTracking) Const(2, c.V0);
            // A0 is loaded with S1 on both sides of this test, so the 14 handler at L_8010B804
            // only has to set A1.
            if (c.V1 == c.V0) {
                c.A0 = c.S1;
                if (CpuTracking) Move(4, 17, c.A0);
                goto L_8010B804;
            }
            c.A0 = c.S1;
            if (CpuTracking) Move(4, 17, c.A0);
            {
                uint var_s2 = c.S2;
                // An unmatched type below 16 skips the record. S2 is advanced here directly rather
                // than at L_8010B878, so it still steps exactly once.
                c.S2 = c.S2 + 180;
                if (CpuTracking) Addi(18, 18, 180, c. S2, var_s2);
            }
            goto L_8010B87C;
// Reached for types from 16 to 36 that are not 15; 16 calls func_80026204 and the rest are
// skipped.
L_8010B79C:
            c.V0 = 16;
            if(CpuTracking) Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.A0 = c.S1;
                if (CpuTracking) Move(4, 17, c.A0);
                goto L_8010B860;
            }
            c.A0 = c.S1;
            if (CpuTracking) Move(4, 17, c.A0);
            {
                uint var_s2 = c.S2;
                c.S2 = c.S2 + 180;
                if (CpuTracking) Addi(18, 18, 180, c. S2, var_s2);
            }
            goto L_8010B87C;
// Reached for types of 37 or more; 141 is tested first, then the range splits at 142.
L_8010B7B0:
            c.V0 = 141;
            if(CpuTracking) Const(2, c.V0);
            if (c.V1 == c.V0) {
                uint var_v1 = c.V1;
                c.V0 = (uint)((int)c.V1 < 142 ? 1 : 0);
                if (CpuTracking) Slti(2, 3, 142, c. V0, var_v1);
                goto L_8010B828;
            }
            {
                uint var_v1 = c.V1;
                c.V0 = (uint)((int)c.V1 < 142 ? 1 : 0);
                if (CpuTracking) Slti(2, 3, 142, c. V0, var_v1);
            }
            // For types from 37 to 141, only 43 has a handler; types from 142 up go to L_8010B7D4.
            if (c.V0 == 0) {
                c.V0 = 43;
                if(CpuTracking) Const(2, c.V0);
                goto L_8010B7D4;
            }
            c.V0 = 43;
            if(CpuTracking) Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.A0 = c.S1;
                if (CpuTracking) Move(4, 17, c.A0);
                goto L_8010B850;
            }
            c.A0 = c.S1;
            if (CpuTracking) Move(4, 17, c.A0);
            {
                uint var_s2 = c.S2;
                c.S2 = c.S2 + 180;
                if (CpuTracking) Addi(18, 18, 180, c. S2, var_s2);
            }
            goto L_8010B87C;
// Handles types of 142 and above; only 167 and 168 are dispatched, and every other value is
// skipped.
L_8010B7D4:
            c.V0 = 167;
            if(CpuTracking) Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.V0 = 168;
                if(CpuTracking) Const(2, c.V0);
                goto L_8010B83C;
            }
            c.V0 = 168;
            if(CpuTracking) Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.A0 = c.S1;
                if (CpuTracking) Move(4, 17, c.A0);
                goto L_8010B870;
            }
            c.A0 = c.S1;
            if (CpuTracking) Move(4, 17, c.A0);
            {
                uint var_s2 = c.S2;
                c.S2 = c.S2 + 180;
                if (CpuTracking) Addi(18, 18, 180, c. S2, var_s2);
            }
            goto L_8010B87C;
// Each handler receives the saved A0 in A0 and the current record address in A1. RA is set to the
// address following the call so that anything tracking RA sees the expected return point.
L_8010B7F0:
            c.A0 = c.S1;
            if (CpuTracking) Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (CpuTracking) Move(5, 16, c.A1);
            c.RA = 0x8010B7FC;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_80026AC8(c, m);
            {
                uint var_s2 = c.S2;
                c.S2 = c.S2 + 180;
                if (CpuTracking) Addi(18, 18, 180, c. S2, var_s2);
            }
            goto L_8010B87C;
L_8010B804:
            c.A1 = c.S0;
            if (CpuTracking) Move(5, 16, c.A1);
            c.RA = 0x8010B80C;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_80025568(c, m);
            {
                uint var_s2 = c.S2;
                c.S2 = c.S2 + 180;
                if (CpuTracking) Addi(18, 18, 180, c. S2, var_s2);
            }
            goto L_8010B87C;
L_8010B814:
            c.A0 = c.S1;
            if (CpuTracking) Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (CpuTracking) Move(5, 16, c.A1);
            c.RA = 0x8010B820;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_800241A4(c, m);
            {
                uint var_s2 = c.S2;
                c.S2 = c.S2 + 180;
                if (CpuTracking) Addi(18, 18, 180, c. S2, var_s2);
            }
            goto L_8010B87C;
L_8010B828:
            c.A0 = c.S1;
            if (CpuTracking) Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (CpuTracking) Move(5, 16, c.A1);
            c.RA = 0x8010B834;
            if (CpuTracking) Const(31, c.RA);
            func_80108FAC(c, m);
            {
                uint var_s2 = c.S2;
                c.S2 = c.S2 + 180;
                if (CpuTracking) Addi(18, 18, 180, c. S2, var_s2);
            }
            goto L_8010B87C;
L_8010B83C:
            c.A0 = c.S1;
            if (CpuTracking) Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (CpuTracking) Move(5, 16, c.A1);
            c.RA = 0x8010B848;
            if (CpuTracking) Const(31, c.RA);
            func_80103DE8(c, m);
            {
                uint var_s2 = c.S2;
                c.S2 = c.S2 + 180;
                if (CpuTracking) Addi(18, 18, 180, c. S2, var_s2);
            }
            goto L_8010B87C;
L_8010B850:
            c.A1 = c.S0;
            if (CpuTracking) Move(5, 16, c.A1);
            c.RA = 0x8010B858;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028154(c, m);
            {
                uint var_s2 = c.S2;
                c.S2 = c.S2 + 180;
                if (CpuTracking) Addi(18, 18, 180, c. S2, var_s2);
            }
            goto L_8010B87C;
L_8010B860:
            c.A1 = c.S0;
            if (CpuTracking) Move(5, 16, c.A1);
            c.RA = 0x8010B868;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_80026204(c, m);
            {
                uint var_s2 = c.S2;
                c.S2 = c.S2 + 180;
                if (CpuTracking) Addi(18, 18, 180, c. S2, var_s2);
            }
            goto L_8010B87C;
L_8010B870:
            c.A1 = c.S0;
            if (CpuTracking) Move(5, 16, c.A1);
            c.RA = 0x8010B878;
            if (CpuTracking) Const(31, c.RA);
            func_8010B988(c, m);
// Both the inactive-record path and the 168 handler land here, so S2 advances exactly once in
// every iteration.
L_8010B878:
            {
                uint var_s2 = c.S2;
                c.S2 = c.S2 + 180;
                if (CpuTracking) Addi(18, 18, 180, c. S2, var_s2);
            }
L_8010B87C:
            {
                // The counter is incremented before the test, so the loop body runs for counter
                // values 0 through 83, which is 84 records spanning 84 × 180 = 15120 bytes.
                uint var_s3 = c.S3;
                c.S3 = c.S3 + 1;
                if (CpuTracking) Addi(19, 19, 1, c. S3, var_s3);
            }
            {
                uint var_s3 = c.S3;
                c.V0 = (uint)((int)c.S3 < 84 ? 1 : 0);
                if (CpuTracking) Slti(2, 19, 84, c. V0, var_s3);
            }
            // S0 advances by 180 whether or not the loop continues, so after the last record it
            // points one record past the end; it is then overwritten by the restore below.
            if (c.V0 != 0) {
                uint var_s0 = c.S0;
                c.S0 = c.S0 + 180;
                if (CpuTracking) Addi(16, 16, 180, c. S0, var_s0);
                goto L_8010B754;
            }
            {
                uint var_s0 = c.S0;
                c.S0 = c.S0 + 180;
                if (CpuTracking) Addi(16, 16, 180, c. S0, var_s0);
            }
            // Restores RA and the callee-saved S0–S3 from the same frame offsets used on entry, so
            // the caller sees its own values again.
            c.RA = e.ReadU32(c.SP + 32);
            if (CpuTracking) Lw(31, c.SP + 32, c.RA);
            c.S3 = e.ReadU32(c.SP + 28);
            if (CpuTracking) Lw(19, c.SP + 28, c.S3);
            c.S2 = e.ReadU32(c.SP + 24);
            if (CpuTracking) Lw(18, c.SP + 24, c.S2);
            c.S1 = e.ReadU32(c.SP + 20);
            if (CpuTracking) Lw(17, c.SP + 20, c.S1);
            c.S0 = e.ReadU32(c.SP + 16);
            if (CpuTracking) Lw(16, c.SP + 16, c.S0);
            {
                uint var_sp = c.SP;
                // Releases the 40-byte frame; this must match the subtraction on entry for the
                // caller's SP to stay correct.
                c.SP = c.SP + 40;
                if (CpuTracking) Addi(29, 29, 40, c. SP, var_sp);
            }
            return;
        }
        // ra=Return address, at=Assembler temporary, zero=Read-only zero, sp=Stack pointer, gp=Global pointer, fp=Frame pointer, k0=Kernel register 0, k1=Kernel register 1
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        public static void func_8010B8A8(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            {
                uint var_sp = c.SP;
                // A 24-byte frame whose only use is to hold RA at offset 16 across the one handler
                // call.
                c.SP = c.SP - 24;
                if (CpuTracking) Addi(29, 29, -24, c. SP, var_sp);
            }
            e.WriteU32(c.SP + 16, c.RA);
            if (CpuTracking) Sw(31, c.SP + 16, c.RA);
            // Byte 5 of the structure at A0 is the selector. A0 itself is never changed, so every
            // handler receives the same structure pointer.
            c.V1 = e.ReadU8(c.A0 + 5);
            if (CpuTracking) Invalidate(3);
            {
                uint var_v1 = c.V1;
                // The comparison is unsigned, so any selector from 11 to 255 fails the bound and
                // goes straight to the exit without calling anything.
                c.V0 = (uint)(c.V1 < 11 ? 1 : 0);
                if (CpuTracking) Sltiu(2, 3, 11, c. V0, var_v1);
            }
            if (c.V0 == 0) {
                {
                    uint var_v1 = c.V1;
                    // The selector is scaled by 4 to index 32-bit table entries. For example, a
                    // selector of 3 becomes 12, giving a table address of 0x80100CCC + 12 =
                    // 0x80100CD8.
                    c.V1 = c.V1 << 2;
                    if (CpuTracking) Sll(3, 3, 2, c. V1, var_v1);
                }
                goto L_8010B978;
            }
            {
                uint var_v1 = c.V1;
                c.V1 = c.V1 << 2;
                if (CpuTracking) Sll(3, 3, 2, c. V1, var_v1);
            }
            c.V0 = 0x80100000;
            if (CpuTracking) Lui(2, c.V0);
            {
                uint var_v0 = c.V0;
                c.V0 = c.V0 + 0xCCC;
                if (CpuTracking) Addi(2, 2, 3276, c. V0, var_v0);
            }
            {
                uint var_v1 = c.V1;
                uint var_v0 = c.V0;
                c.V1 = var_v1 + var_v0;
                if (CpuTracking) Add(3, 3, 2, c. V1, var_v1, var_v0);
            }
            // The word loaded from the table is a code address, and it is matched against the case
            // labels below.
            c.V0 = e.ReadU32(c.V1);
            if (CpuTracking) Lw(2, c.V1, c.V0);
            {
                uint __jt_target = c.V0;
                // One recognized target is the exit label L_8010B978 itself, and that entry
                // returns without calling anything.
                if (__jt_target == 0x8010B8E0) goto L_8010B8E0;
                if (__jt_target == 0x8010B8F0) goto L_8010B8F0;
                if (__jt_target == 0x8010B900) goto L_8010B900;
                if (__jt_target == 0x8010B910) goto L_8010B910;
                if (__jt_target == 0x8010B920) goto L_8010B920;
                if (__jt_target == 0x8010B930) goto L_8010B930;
                if (__jt_target == 0x8010B940) goto L_8010B940;
                if (__jt_target == 0x8010B950) goto L_8010B950;
                if (__jt_target == 0x8010B960) goto L_8010B960;
                if (__jt_target == 0x8010B970) goto L_8010B970;
                if (__jt_target == 0x8010B978) goto L_8010B978;
                // A table word that matches none of the known labels is passed by address to the
                // runtime dispatcher, and the method returns as soon as that call finishes.
                RecompOne.Runtime.Dispatch.Dispatcher.Call (c, m, c.V0);
                return;
            }
L_8010B8E0:
            c.RA = 0x8010B8E8;
            if (CpuTracking) Const(31, c.RA);
            func_8010BA78(c, m);
            goto L_8010B978;
L_8010B8F0:
            c.RA = 0x8010B8F8;
            if (CpuTracking) Const(31, c.RA);
            func_8010BB94(c, m);
            goto L_8010B978;
L_8010B900:
            c.RA = 0x8010B908;
            if (CpuTracking) Const(31, c.RA);
            func_8010BE04(c, m);
            goto L_8010B978;
L_8010B910:
            c.RA = 0x8010B918;
            if (CpuTracking) Const(31, c.RA);
            func_8010C070(c, m);
            goto L_8010B978;
L_8010B920:
            c.RA = 0x8010B928;
            if (CpuTracking) Const(31, c.RA);
            func_8010C2C8(c, m);
            goto L_8010B978;
L_8010B930:
            c.RA = 0x8010B938;
            if (CpuTracking) Const(31, c.RA);
            func_801099F8(c, m);
            goto L_8010B978;
L_8010B940:
            c.RA = 0x8010B948;
            if (CpuTracking) Const(31, c.RA);
            func_8010A1AC(c, m);
            goto L_8010B978;
L_8010B950:
            c.RA = 0x8010B958;
            if (CpuTracking) Const(31, c.RA);
            func_8010A8BC(c, m);
            goto L_8010B978;
L_8010B960:
            c.RA = 0x8010B968;
            if (CpuTracking) Const(31, c.RA);
            func_8010C448(c, m);
            goto L_8010B978;
L_8010B970:
            c.RA = 0x8010B978;
            if (CpuTracking) Const(31, c.RA);
            RecompOne.Runtime.Dispatch.Dispatcher.Call (c, m, 0x8010C5C8);
L_8010B978:
            c.RA = e.ReadU32(c.SP + 16);
            if (CpuTracking) Lw(31, c.SP + 16, c.RA);
            {
                uint var_sp = c.SP;
                c.SP = c.SP + 24;
                if (CpuTracking) Addi(29, 29, 24, c. SP, var_sp);
            }
            return;
        }
    }
}
