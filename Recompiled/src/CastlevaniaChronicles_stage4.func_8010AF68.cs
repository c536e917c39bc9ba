/*
 * Runs one step of update logic for an object whose base address arrives in A0, on a MIPS-style
 * register context and a PSMemory view, with each register or memory change mirrored to PgxpCpu
 * while Pgxp.CpuTracking is on. A nonzero byte at +0xB first causes a call with argument 0x12 and
 * sets byte +7 to 0xC. Byte +2 then chooses the path. When it is zero, a chain of three calls
 * runs. When it is nonzero, the update below runs, but only while a global halfword reads zero.
 * That update is driven by a state byte at +5: state 0 moves word +0x58 by the velocity word +0x60
 * and probes ahead with func_80028780, state 1 reverses the velocity, and any other state aims it
 * toward a global word. S0 to S3 and RA are kept in a 40-byte stack frame and restored at
 * L_Return.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 { 


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010AF68(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // Reserves a 40-byte frame whose slots 16, 20, 24, 28 and 32 hold S0, S1, S2, S3 and
            // RA. L_Return reloads exactly these before adding 40 back, so any new use of a
            // call-preserved register needs its own slot here.
            uint _sp = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, _sp);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 keeps the object base for the whole body, because A0 is overwritten with an
            // argument before every call below. All field offsets are relative to S0.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            mem.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // A nonzero byte +0xB requests the call with 0x12. The request is cleared only when +2
            // is also nonzero. When +2 is zero, +0xB stays set and control jumps straight to
            // L_Init.
            c.V0 = mem.ReadU8(c.S0 + 0xBu);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0u) {
                c.V0 = mem.ReadU8(c.S0 + 0x2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0u) {
                    goto L_Init;
                }
                c.A0 = 0x12u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // RA is set to the address just after the call site before each call, matching a
                // jal. The caller's RA is restored from the frame at L_Return.
                c.RA = 0x8010AFACu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80016348(c, m);
                c.V0 = 0xCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // After the call, +7 becomes 0xC and +0xB is cleared, so this request is not
                // repeated on the next entry.
                mem.WriteU8(c.S0 + 0x7u, (byte)(c.V0 & 0xFF));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x7u, c.V0);
                mem.WriteU8(c.S0 + 0xBu, (byte)(0x0u & 0xFF));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0xBu, 0x0u);
            }
            // Byte +2 is read again here so that the value is current after the block above. Zero
            // falls into L_Init; nonzero goes to L_Update with V0 holding 0x80060000, the base
            // from which the global addresses below are formed.
            c.V0 = mem.ReadU8(c.S0 + 0x2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0u) {
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto L_Update;
            }
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            L_Init:;
            c.A0 = 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x8010AFD0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // L_Init calls func_80015C88 with 1, then func_80027DEC with the object in A0 and its
            // words +0x58 and +0x5C in A1 and A2, then func_80029498 with the object. It then
            // returns without touching +5, +0x54 or the velocity. A0 is reloaded from S0 for each
            // call because a callee may change it.
            CastlevaniaChronicles_main.func_80015C88(c, m);
            c.A1 = mem.ReadU32(c.S0 + 0x58u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x58u, c.A1);
            c.A2 = mem.ReadU32(c.S0 + 0x5Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 0x5Cu, c.A2);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8010AFE0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80027DEC(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8010AFE8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029498(c, m);
            goto L_Return;
            L_Update:;
            // The halfword at 0x80060000 - 0x6CE4 = 0x8005931C gates the whole update. Any nonzero
            // value skips to L_Return and leaves the object unchanged.
            uint _address1 = c.V0 - 0x6CE4u;
            c.V0 = mem.ReadU16(_address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, _address1, c.V0);
            if (c.V0 == 0u) {
                // Words +0x58 and +0x5C are each divided by 2048, rounding toward zero. A negative
                // value first gets 0x7FF added so that the arithmetic shift by 11 does not round
                // down. Example: -1 becomes 0x7FE and shifts to 0, not -1; -4096 becomes -2049 and
                // shifts to -2. A0 ends up holding the +0x58 cell, and S3, set below, holds the
                // +0x5C cell.
                c.V0 = mem.ReadU32(c.S0 + 0x58u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x58u, c.V0);
                if ((int)c.V0 < 0) {
                    uint _dz = c.V0;
                    c.V0 = c.V0 + 0x7FFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x7FF, c.V0, _dz);
                }
                c.A1 = mem.ReadU32(c.S0 + 0x5Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x5Cu, c.A1);
                if ((int)c.A1 >= 0) {
                    uint _dz = c.V0;
                    c.A0 = (uint)((int)c.V0 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 11, c.A0, _dz);
                } else {
                    { uint _dz = c.V0; c.A0 = (uint)((int)c.V0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 11, c.A0, _dz); }
                    { uint _dz = c.A1; c.A1 = c.A1 + 0x7FFu; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 0x7FF, c.A1, _dz); }
                }
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // +0x74 starts every pass at 0 and becomes 1 only when the distance test below
                // passes.
                mem.WriteU32(c.S0 + 0x74u, (0x0u));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x74u, 0x0u);
                // V0 becomes the absolute value of the word at 0x8005A80C minus word +0x5C. It is
                // then divided by 256 toward zero and compared signed against 0x21. So +0x74 is 1
                // when the distance is below 33 * 256 = 8448. Example: 8447 gives 32 and sets the
                // flag; 8448 gives 33 and leaves it 0.
                uint _address2 = c.V0 - 0x57F4u;
                c.V0 = mem.ReadU32(_address2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _address2, c.V0);
                c.V1 = mem.ReadU32(c.S0 + 0x5Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x5Cu, c.V1);
                { uint _dz = c.V0; uint _ds = c.V1; c.V0 = _dz - _ds; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _dz, _ds); }
                if ((int)c.V0 < 0) {
                    uint _dz = 0u;
                    uint _ds = c.V0;
                    c.V0 = _dz - _ds;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _dz, _ds);
                }
                if ((int)c.V0 >= 0) {
                    uint _dz = c.A1;
                    // S3 is a saved register, so the +0x5C cell survives both probe calls below.
                    c.S3 = (uint)((int)c.A1 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 5, 11, c.S3, _dz);
                } else {
                    { uint _dz = c.A1; c.S3 = (uint)((int)c.A1 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 5, 11, c.S3, _dz); }
                    { uint _dz = c.V0; c.V0 = c.V0 + 0xFFu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0xFF, c.V0, _dz); }
                }
                { uint _dz = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _dz); }
                { uint _dz = c.V0; c.V0 = (uint)((int)c.V0 < (int)0x21u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 0x21, c.V0, _dz); }
                if (c.V0 != 0u) {
                    c.V0 = 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.S0 + 0x74u, (0x0u));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x74u, 0x0u);
                    goto L_CheckState;
                }
                mem.WriteU32(c.S0 + 0x74u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x74u, c.V0);
                L_CheckState:;
                // Byte +5 is the state. State 0 runs the move-and-probe block, which ends at
                // L_Return. Any nonzero state goes to the code after that block. V0 is set to 1 on
                // both arms so that the later code can compare the state with 1.
                c.V1 = mem.ReadU8(c.S0 + 0x5u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                if (c.V1 != 0u) {
                    c.V0 = 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The low five bits of counter +0x54 split a 32-step cycle. +0x60 is added to
                    // +0x58 only while those bits are below 16. Example: counter 15 moves the
                    // object, counters 16 to 31 do not, and 32 moves it again.
                    c.V0 = mem.ReadU16(c.S0 + 0x54u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x54u, c.V0);
                    { uint _dz = c.V0; c.V0 = c.V0 & 0x1Fu; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x1F, c.V0, _dz); }
                    { uint _dz = c.V0; c.V0 = (uint)(c.V0 < 0x10u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x10, c.V0, _dz); }
                    if (c.V0 != 0u) {
                        c.V0 = mem.ReadU32(c.S0 + 0x58u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x58u, c.V0);
                        c.V1 = mem.ReadU32(c.S0 + 0x60u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x60u, c.V1);
                        { uint _dz = c.V0; uint _ds = c.V1; c.V0 = _dz + _ds; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _dz, _ds); }
                        mem.WriteU32(c.S0 + 0x58u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x58u, c.V0);
                    }
                    // S2 is the +0x58 cell, taken before the move, stepped one cell in the
                    // direction of +0x60. It is +1 when the velocity is zero or positive and -1
                    // when it is negative.
                    c.V0 = mem.ReadU32(c.S0 + 0x60u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x60u, c.V0);
                    if ((int)c.V0 >= 0) {
                        uint _dz = c.A0;
                        c.S2 = c.A0 + 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 4, 0x1, c.S2, _dz);
                    } else {
                        { uint _dz = c.A0; c.S2 = c.A0 + 0x1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 4, 0x1, c.S2, _dz); }
                        { uint _dz = c.A0; c.S2 = c.A0 - 0x1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 4, -0x1, c.S2, _dz); }
                    }
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.RA = 0x8010B0D0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_80028780 is probed at (S2, S3) and then at (S2, S3 + 3). The state
                    // becomes 1 when the first probe returns exactly 1 or the second returns 0. S1
                    // holds the constant 1 in a saved register so it is still valid after the
                    // second call.
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    c.S1 = 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    if (c.V0 != c.S1) {
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    } else {
                        // A0 is reloaded from S2 on both arms because the first probe may have
                        // changed it.
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        mem.WriteU8(c.S0 + 0x5u, (byte)(c.S1 & 0xFF));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5u, c.S1);
                    }
                    { uint _dz = c.S3; c.A1 = c.S3 + 0x3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, 0x3, c.A1, _dz); }
                    c.RA = 0x8010B0E8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    if (c.V0 == 0u) {
                        mem.WriteU8(c.S0 + 0x5u, (byte)(c.S1 & 0xFF));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5u, c.S1);
                    }
                    // +0x56 is a countdown. When it is nonzero, it is decremented and stored, and
                    // a nonzero result skips to L_AdvanceTimer. When it reaches 0 in this pass, or
                    // was already 0, the reload below runs. In the already-0 case the decrement is
                    // computed but never stored.
                    c.V0 = mem.ReadU16(c.S0 + 0x56u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x56u, c.V0);
                    if (c.V0 == 0u) {
                        uint _dz = c.V0;
                        c.V0 = c.V0 - 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x1, c.V0, _dz);
                    } else {
                        { uint _dz = c.V0; c.V0 = c.V0 - 0x1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x1, c.V0, _dz); }
                        mem.WriteU16(c.S0 + 0x56u, (ushort)(c.V0 & 0xFFFFu));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x56u, c.V0);
                        { uint _dz = c.V0; c.V0 = c.V0 & 0xFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, _dz); }
                        if (c.V0 != 0u) {
                            goto L_AdvanceTimer;
                        }
                    }
                    // The reload value is 0xC0, or 0x30 when word +0x7C equals 3; in that case
                    // +0x7C is also cleared. This block only clears +0x7C and never raises it.
                    c.V1 = mem.ReadU32(c.S0 + 0x7Cu);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x7Cu, c.V1);
                    c.V0 = 0x3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0) {
                        c.A0 = 0xC0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    } else {
                        c.A0 = 0xC0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        mem.WriteU32(c.S0 + 0x7Cu, (0x0u));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x7Cu, 0x0u);
                        c.A0 = 0x30u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                    // After the reload, state +5 becomes 1 when +0x74 is 0, and 2 when the
                    // distance test set +0x74. In the else arm the 1 written first is immediately
                    // replaced by 2. Either write overrides any state 1 the probes set earlier in
                    // this pass.
                    c.V1 = mem.ReadU32(c.S0 + 0x74u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x74u, c.V1);
                    c.V0 = 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.S0 + 0x56u, (ushort)(c.A0 & 0xFFFFu));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S0 + 0x56u, c.A0);
                    if (c.V1 == 0u) {
                        mem.WriteU8(c.S0 + 0x5u, (byte)(c.V0 & 0xFF));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5u, c.V0);
                    } else {
                        mem.WriteU8(c.S0 + 0x5u, (byte)(c.V0 & 0xFF));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5u, c.V0);
                        c.V0 = 0x2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.S0 + 0x5u, (byte)(c.V0 & 0xFF));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5u, c.V0);
                    }
                    L_AdvanceTimer:;
                    // +0x54 is incremented and stored as 16 bits, and reaching 0x40 resets it to
                    // 0. So it cycles from 0 to 63 when it starts in that range. Both outcomes
                    // return.
                    c.V0 = mem.ReadU16(c.S0 + 0x54u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x54u, c.V0);
                    c.V1 = 0x40u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    { uint _dz = c.V0; c.V0 = c.V0 + 0x1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1, c.V0, _dz); }
                    mem.WriteU16(c.S0 + 0x54u, (ushort)(c.V0 & 0xFFFFu));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x54u, c.V0);
                    { uint _dz = c.V0; c.V0 = c.V0 & 0xFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, _dz); }
                    if (c.V0 != c.V1) {
                        goto L_Return;
                    }
                    mem.WriteU16(c.S0 + 0x54u, (ushort)(0x0u & 0xFFFFu));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x54u, 0x0u);
                    goto L_Return;
                }
                // State 1 negates +0x60. If the negated value lies within -0xE0 to 0xE0, it is
                // kept; the unsigned test value + 0xE0 < 0x1C1 covers exactly that range.
                // Otherwise it is also halved toward zero by adding the sign bit before the shift.
                // Example: 0x80 becomes -0x80 and stays; 0x100 becomes -0x100, which is out of
                // range, so -0x80 is stored.
                if (c.V1 == c.V0) {
                    c.V0 = mem.ReadU32(c.S0 + 0x60u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x60u, c.V0);
                    { uint _dz = 0x0u; uint _ds = c.V0; c.V1 = _dz - _ds; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, _dz, _ds); }
                    { uint _dz = c.V1; c.V0 = c.V1 + 0xE0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 0xE0, c.V0, _dz); }
                    { uint _dz = c.V0; c.V0 = (uint)(c.V0 < 0x1C1u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x1C1, c.V0, _dz); }
                    if (c.V0 != 0u) {
                        mem.WriteU32(c.S0 + 0x60u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x60u, c.V1);
                        goto L_ClearState;
                    }
                    mem.WriteU32(c.S0 + 0x60u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x60u, c.V1);
                    { uint _dz = c.V1; c.V0 = c.V1 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, _dz); }
                    { uint _dz = c.V1; uint _ds = c.V0; c.V0 = _dz + _ds; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, _dz, _ds); }
                    { uint _dz = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _dz); }
                } else {
                    // Any other state adds +0x60 to +0x58 and stores the result. It then compares
                    // the word at 0x8005A808 with the new +0x58, signed. When that word is
                    // smaller, the velocity becomes -0xE0; otherwise it becomes 0xE0. When word
                    // +0x80 is nonzero, these become -0x1C0 or 0x1C0. Example: new +0x58 of 1000,
                    // global 500 and +0x80 of 0 give +0x60 = -0xE0.
                    c.V1 = mem.ReadU32(c.S0 + 0x58u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x58u, c.V1);
                    c.V0 = mem.ReadU32(c.S0 + 0x60u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x60u, c.V0);
                    { uint _dz = c.V1; uint _ds = c.V0; c.V1 = _dz + _ds; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _dz, _ds); }
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU32(c.S0 + 0x58u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x58u, c.V1);
                    uint _address3 = c.V0 - 0x57F8u;
                    c.V0 = mem.ReadU32(_address3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _address3, c.V0);
                    { uint _dz = c.V0; uint _ds = c.V1; c.V0 = (uint)((int)_dz < (int)_ds ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _dz, _ds); }
                    if (c.V0 == 0u) {
                        c.V0 = 0xFFFFFF20u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 0xFFFFFF20u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V1 = mem.ReadU32(c.S0 + 0x80u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x80u, c.V1);
                        if (c.V1 == 0u) {
                            mem.WriteU32(c.S0 + 0x60u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x60u, c.V0);
                            goto L_ClearState;
                        }
                        mem.WriteU32(c.S0 + 0x60u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x60u, c.V0);
                        c.V0 = 0xFFFFFE40u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L_StoreVelocity;
                    }
                    c.V1 = mem.ReadU32(c.S0 + 0x80u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x80u, c.V1);
                    c.V0 = 0xE0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == 0u) {
                        mem.WriteU32(c.S0 + 0x60u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x60u, c.V0);
                        goto L_ClearState;
                    }
                    mem.WriteU32(c.S0 + 0x60u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x60u, c.V0);
                    c.V0 = 0x1C0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                L_StoreVelocity:;
                // L_StoreVelocity writes the final +0x60 for the halving and the doubled paths.
                // Every path out of a nonzero state then reaches L_ClearState, which sets the
                // state back to 0 so the next pass moves and probes again.
                mem.WriteU32(c.S0 + 0x60u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x60u, c.V0);
                L_ClearState:;
                mem.WriteU8(c.S0 + 0x5u, (byte)(0x0u & 0xFF));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5u, 0x0u);
            }
            L_Return:;
            // L_Return restores RA, S3, S2, S1 and S0 from the same slots and releases the 40
            // bytes. Every path, including the gated and L_Init ones, leaves through here.
            c.RA = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            { uint _dz = c.SP; c.SP = c.SP + 40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, _dz); }
        }
    }
}
