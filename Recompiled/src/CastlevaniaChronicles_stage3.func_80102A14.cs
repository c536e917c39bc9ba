/*
 * Runs one MIPS routine on the CpuContext registers and PSMemory, keeping a 136-byte stack frame
 * in emulated memory and mirroring each step into PGXP while tracking is on. It copies three
 * 12-byte records from consecutive global addresses into stack buffers, then branches on the byte
 * at offset 8 of the record passed in A1. When that byte is not 128 and func_80027134 does not
 * return -1, func_80028638 supplies two base values, and the three records go to func_80011E9C,
 * the third one nine times with its second argument stepped by 16. When the byte is 128, a
 * GsSPRITE is filled on the stack and queued with GsSortFastSprite into the ordering table passed
 * in A0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102A14(CpuContext c, IMemory m)
    {
        // The IMemory is cast to PSMemory for the unaligned word accessors used below; any other
        // IMemory implementation throws InvalidCastException here.
        var mem = (PSMemory) m;
        var sp = c.SP;
        // The frame holds S0 to S3 at SP+112 to SP+124 and RA at SP+128. It also holds two output
        // slots at SP+104 and SP+108, the copied records at SP+56, 72 and 88, and the sprite at
        // SP+16 to SP+38.
        c.SP = sp - 136;
        // Each PGXP call repeats the preceding instruction for the precision tracker, naming
        // registers by MIPS number: 29 is SP, 16 to 19 are S0 to S3 and 31 is RA.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-136), c.SP, sp); }
        // S1 and S0 are saved before being overwritten with the incoming arguments, because they
        // are callee-saved; the epilogue reloads them from these same slots.
        mem.WriteU32(c.SP + 116, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 116, c.S1); }
        // S1 keeps the first argument across the calls below; on the sprite path it becomes
        // GsSortFastSprite's ordering-table argument, while the other path reuses S1 as a loop
        // counter.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        mem.WriteU32(c.SP + 112, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 112, c.S0); }
        // S0 keeps the pointer to the A1 record, so its byte at offset 8 and its words at offsets
        // 88 and 92 can still be read after calls clobber the argument registers.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
        c.V0 = 2148532224U;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mem.WriteU32(c.SP + 128, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 128, c.RA); }
        mem.WriteU32(c.SP + 124, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 124, c.S3); }
        mem.WriteU32(c.SP + 120, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 120, c.S2); }
        var origVT4 = c.V0;
        // T3 points at the first of three 12-byte global records, 540 bytes above the base in V0;
        // the next two sit at +552 and +564, so the records are contiguous.
        c.T3 = c.V0 + 540;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, (short)540, c.T3, origVT4); }
        // Each left/right pair assembles one 32-bit word from an address that need not be 4-byte
        // aligned, as MIPS LWL/LWR do; the three pairs load bytes 0 to 11 into T0, T1 and T2.
        c.T0 = (uint)(int)(mem.ReadWordLeft(c.T0, c.T3 + 3));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T0 = (uint)(int)(mem.ReadWordRight(c.T0, c.T3));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T1 = (uint)(int)(mem.ReadWordLeft(c.T1, c.T3 + 7));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T1 = (uint)(int)(mem.ReadWordRight(c.T1, c.T3 + 4));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T2 = (uint)(int)(mem.ReadWordLeft(c.T2, c.T3 + 11));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        c.T2 = (uint)(int)(mem.ReadWordRight(c.T2, c.T3 + 8));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        // The same split in reverse stores the 12 bytes to SP+56 to SP+67, so the stack copy
        // matches the source byte for byte whatever the alignment.
        mem.WriteWordLeft(c.SP + 59, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 59, c.T0); }
        mem.WriteWordRight(c.SP + 56, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 56, c.T0); }
        mem.WriteWordLeft(c.SP + 63, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 63, c.T1); }
        mem.WriteWordRight(c.SP + 60, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 60, c.T1); }
        mem.WriteWordLeft(c.SP + 67, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 67, c.T2); }
        mem.WriteWordRight(c.SP + 64, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 64, c.T2); }
        c.V0 = 2148532224U;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var origVT8 = c.V0;
        // The second record is copied to SP+72 to SP+83; the buffers are 16 bytes apart, though
        // each holds 12 bytes.
        c.T3 = c.V0 + 552;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, (short)552, c.T3, origVT8); }
        c.T0 = (uint)(int)(mem.ReadWordLeft(c.T0, c.T3 + 3));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T0 = (uint)(int)(mem.ReadWordRight(c.T0, c.T3));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T1 = (uint)(int)(mem.ReadWordLeft(c.T1, c.T3 + 7));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T1 = (uint)(int)(mem.ReadWordRight(c.T1, c.T3 + 4));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T2 = (uint)(int)(mem.ReadWordLeft(c.T2, c.T3 + 11));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        c.T2 = (uint)(int)(mem.ReadWordRight(c.T2, c.T3 + 8));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        mem.WriteWordLeft(c.SP + 75, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 75, c.T0); }
        mem.WriteWordRight(c.SP + 72, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 72, c.T0); }
        mem.WriteWordLeft(c.SP + 79, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 79, c.T1); }
        mem.WriteWordRight(c.SP + 76, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 76, c.T1); }
        mem.WriteWordLeft(c.SP + 83, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 83, c.T2); }
        mem.WriteWordRight(c.SP + 80, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 80, c.T2); }
        c.V0 = 2148532224U;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var origV040 = c.SP;
        // S2 holds the first stack copy's address for the first func_80011E9C call; an S-register
        // is used because it survives the intervening calls.
        c.S2 = c.SP + 56;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 29, (short)56, c.S2, origV040); }
        var origVT12 = c.V0;
        // The third record is copied to SP+88 to SP+99 and is the entry repeated in the loop
        // below.
        c.T3 = c.V0 + 564;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, (short)564, c.T3, origVT12); }
        c.T0 = (uint)(int)(mem.ReadWordLeft(c.T0, c.T3 + 3));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T0 = (uint)(int)(mem.ReadWordRight(c.T0, c.T3));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T1 = (uint)(int)(mem.ReadWordLeft(c.T1, c.T3 + 7));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T1 = (uint)(int)(mem.ReadWordRight(c.T1, c.T3 + 4));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T2 = (uint)(int)(mem.ReadWordLeft(c.T2, c.T3 + 11));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        c.T2 = (uint)(int)(mem.ReadWordRight(c.T2, c.T3 + 8));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        mem.WriteWordLeft(c.SP + 91, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 91, c.T0); }
        mem.WriteWordRight(c.SP + 88, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 88, c.T0); }
        mem.WriteWordLeft(c.SP + 95, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 95, c.T1); }
        mem.WriteWordRight(c.SP + 92, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 92, c.T1); }
        mem.WriteWordLeft(c.SP + 99, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 99, c.T2); }
        mem.WriteWordRight(c.SP + 96, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 96, c.T2); }
        // The byte at offset 8 of the A1 record picks the path; only the exact value 128 leads to
        // the sprite branch.
        c.V1 = mem.ReadU8(c.S0 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 128U;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 != c.V0) {
            var origV041 = c.SP;
            // S3 keeps the second stack copy's address across func_80027134 and func_80028638.
            c.S3 = c.SP + 72;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 29, (short)72, c.S3, origV041); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // RA is set to the return address the original call instruction would have stored, so
            // callees that save or inspect RA see the expected value.
            c.RA = 2148543396U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // func_80027134 gets the A1 record in A0; a result of 0xFFFFFFFF (-1) in V0 skips
            // everything else on this path.
            CastlevaniaChronicles_main.func_80027134(c, m);
            c.V1 = 4294967295U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            if (c.V0 == c.V1) {
                var origV047 = c.SP;
                // On the -1 result only A3 is loaded, and control goes straight to the epilogue
                // without any func_80011E9C call.
                c.A3 = c.SP + 108;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)108, c.A3, origV047); }
            } else {
                var origV048 = c.SP;
                c.A3 = c.SP + 108;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)108, c.A3, origV048); }
                var origV049 = c.SP;
                c.A2 = c.SP + 104;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)104, c.A2, origV049); }
                // S1 becomes the counter for the nine repeated calls; the first argument it held
                // is not needed again on this path.
                c.S1 = 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                // The words at offsets 88 and 92 must be read before S0 is overwritten with 32,
                // since the record pointer is lost after that.
                c.A0 = mem.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88, c.A0); }
                c.A1 = mem.ReadU32(c.S0 + 92);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 92, c.A1); }
                // From here S0 is the offset added to the second base in the loop, starting at 32.
                c.S0 = 32U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                c.RA = 2148543432U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // func_80028638 gets the two words in A0 and A1 and pointers to SP+104 and SP+108
                // in A2 and A3. The words read back from those slots afterwards are the bases for
                // every later func_80011E9C call.
                CastlevaniaChronicles_main.func_80028638(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                c.A3 = 15U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                // The bases are reloaded from the stack before each call, because A1 and A2 are
                // argument registers that the callee may change.
                c.A1 = mem.ReadU32(c.SP + 104);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 104, c.A1); }
                c.A2 = mem.ReadU32(c.SP + 108);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 108, c.A2); }
                var origV050 = c.A1;
                // For the first record the arguments are the first base minus 16 and the second
                // base minus 6, with A3 fixed at 15; with bases 100 and 50 they are 84 and 44.
                c.A1 = c.A1 - 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-16), c.A1, origV050); }
                var origV051 = c.A2;
                c.A2 = c.A2 - 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)(-6), c.A2, origV051); }
                c.RA = 2148543460U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80011E9C(c, m);
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                c.A3 = 15U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                c.A1 = mem.ReadU32(c.SP + 104);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 104, c.A1); }
                c.A2 = mem.ReadU32(c.SP + 108);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 108, c.A2); }
                var origV052 = c.A1;
                // The second record uses the first base minus 24 and the second base unchanged;
                // for bases 100 and 50, A1 is 76 and A2 is 50.
                c.A1 = c.A1 - 24;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-24), c.A1, origV052); }
                c.RA = 2148543484U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80011E9C(c, m);
                // Calls func_80011E9C on the third stack copy exactly nine times: S1 counts 1 to 9
                // and the loop stops once it is no longer below 9, while S0 takes 32, 48, up to
                // 160.
                while (true) {
                    // Poll from the runtime's interrupt support runs at the start of each pass.
                    Poll(c, m);
                    // A0 is recomputed from SP on each pass, since the callee may have changed it.
                    c.A0 = c.SP + 88;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)88, c.A0, c.SP); }
                    c.A3 = 15U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                    var origV053 = c.S1;
                    c.S1 = c.S1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, origV053); }
                    c.A1 = mem.ReadU32(c.SP + 104);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 104, c.A1); }
                    c.A2 = mem.ReadU32(c.SP + 108);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 108, c.A2); }
                    var origA150 = c.A1;
                    c.A1 = c.A1 - 24;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-24), c.A1, origA150); }
                    var origV054 = c.A2;
                    // The second argument is the second base plus S0; for a base of 50 the nine
                    // calls get 82, 98, up to 210, each with the first base minus 24 in A1.
                    c.A2 = c.A2 + c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 16, c.A2, origV054, c.S0); }
                    c.RA = 2148543516U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80011E9C(c, m);
                    // This is a signed compare on the counter; after the ninth call S1 is 9, the
                    // test gives 0 and the loop exits before S0 is stepped again.
                    c.V0 = ((int)(c.S1) < 9) ? 1U : 0U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)9, c.V0, c.S1); }
                    if (c.V0 == 0) {
                        break;
                    }
                    var origS050 = c.S0;
                    // The step of 16 is applied only when another pass follows, so each call gets
                    // the value in the sequence above.
                    c.S0 = c.S0 + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)16, c.S0, origS050); }
                }
                var origS051 = c.S0;
                // One more 16 is added after the loop, giving 176; the epilogue reloads S0 from
                // the frame, so the caller does not see it.
                c.S0 = c.S0 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)16, c.S0, origS051); }
            }
        } else {
            var origV042 = c.SP;
            c.S3 = c.SP + 72;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 29, (short)72, c.S3, origV042); }
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The halfword at this fixed global address picks the sprite colour: zero takes the
            // first branch, and any other value the fixed 151, 103, 64.
            var address = c.V0 - 27876;
            c.V0 = mem.ReadU16(address);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address, c.V0); }
            if (c.V0 == 0) {
                // The sprite is built at SP+16 in the libgs GsSPRITE layout: attribute word at 16,
                // x and y at 20 and 22, w and h at 24 and 26, tpage at 28, u and v at 30 and 31,
                // cx and cy at 32 and 34, and r, g, b at 36 to 38.
                mem.WriteU32(c.SP + 16, 0U);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0U); }
                // V1 still holds 128 from the byte that chose this branch, so r, g and b are all
                // 128.
                mem.WriteU8(c.SP + 36, (byte)(c.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 36, c.V1); }
                mem.WriteU8(c.SP + 37, (byte)(c.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 37, c.V1); }
                mem.WriteU8(c.SP + 38, (byte)(c.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 38, c.V1); }
            } else {
                mem.WriteU32(c.SP + 16, 0U);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0U); }
                c.V0 = 151U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU8(c.SP + 36, (byte)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 36, c.V0); }
                c.V0 = 103U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU8(c.SP + 37, (byte)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 37, c.V0); }
                c.V0 = 64U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU8(c.SP + 38, (byte)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 38, c.V0); }
            }
            var origV043 = c.SP;
            c.A2 = c.SP + 104;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)104, c.A2, origV043); }
            // Texture page 21 and CLUT position 48, 489 are constants, stored as 16-bit fields.
            c.V0 = 21U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16(c.SP + 28, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28, c.V0); }
            c.V0 = 48U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16(c.SP + 32, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); }
            c.V0 = 489U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16(c.SP + 34, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
            // As on the other path, the words at offsets 88 and 92 of the A1 record go to
            // func_80028638; its results are read from SP+104 and SP+108 below.
            c.A0 = mem.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88, c.A0); }
            c.A1 = mem.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 92, c.A1); }
            var origV044 = c.SP;
            c.A3 = c.SP + 108;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)108, c.A3, origV044); }
            c.RA = 2148543320U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028638(c, m);
            var origV045 = c.SP;
            // GsSortFastSprite gets the sprite address in A0, the first argument kept in S1 as the
            // ordering table in A1, and priority 14 in A2.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, origV045); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            c.V0 = 192U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Texture coordinates u=192 and v=0 and a size of 15 by 15 fill the rest of the
            // sprite.
            mem.WriteU8(c.SP + 30, (byte)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
            c.V0 = 15U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16(c.SP + 24, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
            mem.WriteU16(c.SP + 26, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
            // The position comes from the low halfwords of the two stack slots: x is reduced by 8
            // and y is used as is, so x 100 and y 50 place the sprite at 92, 50.
            c.V0 = mem.ReadU16(c.SP + 104);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 104, c.V0); }
            c.V1 = mem.ReadU16(c.SP + 108);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 108, c.V1); }
            c.A2 = 14U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            mem.WriteU8(c.SP + 31, (byte)(0U));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, 0U); }
            var origV246 = c.V0;
            c.V0 = c.V0 - 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-8), c.V0, origV246); }
            mem.WriteU16(c.SP + 20, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
            mem.WriteU16(c.SP + 22, (ushort)(c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
            c.RA = 2148543380U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        // Both branches meet here. The epilogue restores RA and S3 to S0 from the prologue's
        // slots, then releases the 136-byte frame, so every path leaves SP and the saved registers
        // as they were on entry.
        c.RA = mem.ReadU32(c.SP + 128);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 128, c.RA); }
        c.S3 = mem.ReadU32(c.SP + 124);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 124, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 120, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 116);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 116, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 112, c.S0); }
        var origSP52 = c.SP;
        c.SP = c.SP + 136;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)136, c.SP, origSP52); }
    }
}
