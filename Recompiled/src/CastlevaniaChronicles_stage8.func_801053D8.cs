/*
 * Advances a 16-bit tick counter at offset 86 of the object passed in A0, then acts on the tick it
 * reaches. Ticks below 48 set the byte at offset 9 to tick / 8, capped at 5. The tick that reaches
 * 48 makes fourteen func_8002921C calls with a stack record built from the word at offset 88.
 * Ticks 80 to 127 lower that byte back toward 0. Tick 128 or more resets the counter, stores a
 * clamped value from func_80014754 at offset 88, sets the byte at offset 6 from a global
 * comparison and calls func_80015C88. Ticks 49 to 79 change only the counter.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using C = Recompiled.CastlevaniaChronicles_main;

public static partial class CastlevaniaChronicles_stage8 {
    //
    // Externals: func_8002921C, func_80014754, func_80015C88
    //

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801053D8(CpuContext c, IMemory m) {
        // Every load and store below goes through this cast, so m must be a PSMemory.
        PSMemory psMemory = (PSMemory)m;
        uint sp = c.SP;
        // Reserves a 56-byte frame: offsets 16 to 27 hold the record passed to func_8002921C, and
        // offsets 32 to 52 hold the saved S0 to S4 and RA.
        c.SP = c.SP - 56;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-56), c.SP, sp); }
        psMemory.WriteU32((c.SP + 40), c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 40, c.S2); }
        // S2 keeps the object pointer across every call, because A0 is reused below as scratch and
        // as an argument.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
        psMemory.WriteU32((c.SP + 52), c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 52, c.RA); }
        psMemory.WriteU32((c.SP + 48), c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 48, c.S4); }
        psMemory.WriteU32((c.SP + 44), c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 44, c.S3); }
        psMemory.WriteU32((c.SP + 36), c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36, c.S1); }
        psMemory.WriteU32((c.SP + 32), c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32, c.S0); }
        // The counter is read as unsigned 16 bits, and the incremented value is written back
        // truncated to 16 bits, so 65535 wraps to 0. A0 holds the masked new tick for the first
        // tests, while V1 keeps the unmasked copy for the tail.
        c.V0 = psMemory.ReadU16((c.S2 + 86));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 86, c.V0); }
        uint _v340 = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, _v340); }
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
        uint _v341 = c.V1;
        c.A0 = c.V1 & unchecked((ushort)65535);
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 3, unchecked((ushort)65535), c.A0, _v341); }
        psMemory.WriteU16((c.S2 + 86), unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 86, c.V0); }
        // Tick 48 triggers the func_8002921C batch. The unsigned compare that follows sends lower
        // ticks to the growing phase.
        c.V0 = 48;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        bool runLoop = false;
        bool runTail = true;
        // Exactly 48 runs the batch and then falls into the tail, which changes nothing for 48
        // because it is below 80.
        if (c.A0 == c.V0) {
            uint _v342 = c.A0;
            uint _v343 = c.V0;
            c.V0 = (_v342 < _v343 ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 4, 2, c.V0, _v342, _v343); }
            runLoop = true;
        } else {
            uint _v344 = c.A0;
            uint _v345 = c.V0;
            c.V0 = (_v344 < _v345 ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 4, 2, c.V0, _v344, _v345); }
            // For ticks above 48 the shifted value is discarded and only the tail runs.
            if (c.V0 == 0) {
                uint _v348 = c.A0;
                c.V0 = c.A0 >> 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 4, 3, c.V0, _v348); }
            } else {
                uint _v346 = c.A0;
                // For ticks below 48, byte 9 is set to tick / 8. For example, tick 20 gives 2 and
                // tick 47 gives 5.
                c.V0 = c.A0 >> 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 4, 3, c.V0, _v346); }
                psMemory.WriteU8((c.S2 + 9), unchecked((byte)(c.V0)));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 9, c.V0); }
                uint _v347 = c.V0;
                c.V0 = c.V0 & unchecked((byte)255);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, _v347); }
                uint _v349 = c.V0;
                // A stored value of 6 or more is replaced by 5. Both branches load 5 into V0, so
                // V0 ends the same either way.
                c.V0 = (c.V0 < 6 ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)6), c.V0, _v349); }
                if (c.V0 != 0) {
                    c.V0 = 5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                } else {
                    c.V0 = 5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    psMemory.WriteU8((c.S2 + 9), unchecked((byte)(c.V0)));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 9, c.V0); }
                }
                // The growing phase returns without running the tail.
                runTail = false;
            }
        }
        if (runLoop) {
            c.S1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            // These are fixed record fields: 168 goes into the word at frame offset 20 and 2 into
            // the byte at offset 25.
            c.S4 = 168;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
            c.S3 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
            // The outer loop runs twice (S1 = 0, 1) and the inner loop seven times (S0 = 0 to 6),
            // giving 14 calls in all. S1 only counts passes and is never written into the record,
            // so both passes build identical records. Interrupts are polled on each iteration of
            // both loops.
            do {
                Interrupts.Poll(c, m);
                c.S0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                do {
                    Interrupts.Poll(c, m);
                    // The record is rebuilt before every call: byte 27 carries the inner index S0
                    // and byte 26 is cleared.
                    psMemory.WriteU32((c.SP + 20), c.S4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 20, c.S4); }
                    psMemory.WriteU8((c.SP + 25), unchecked((byte)(c.S3)));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 25, c.S3); }
                    psMemory.WriteU8((c.SP + 26), unchecked((byte)(0)));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 26, 0); }
                    psMemory.WriteU8((c.SP + 27), unchecked((byte)(c.S0)));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 27, c.S0); }
                    // The word at offset 88 is divided by 256, rounding toward zero. Negative
                    // values get 255 added before the arithmetic shift, so -1 becomes 0 rather
                    // than -1, while 512 becomes 2. The result is the record's first word.
                    c.V0 = psMemory.ReadU32((c.S2 + 88));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 88, c.V0); }
                    if ((int)c.V0 < 0) {
                        uint _v350 = c.V0;
                        c.V0 = c.V0 + 255;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, _v350); }
                    }
                    uint _v351 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, _v351); }
                    psMemory.WriteU32((c.SP + 16), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                    uint _v352 = c.SP;
                    // A0 points the callee at the record at frame offset 16, and RA receives a
                    // constant return address before the call.
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _v352); }
                    c.RA = 2148553860;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    C.func_8002921C(c, m);
                    uint _v353 = c.S0;
                    // S0 and S1 are saved registers, so their counts survive each call to
                    // func_8002921C.
                    c.S0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, _v353); }
                    uint _v354 = c.S0;
                    c.V0 = (uint)((int)c.S0 < 7 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)7), c.V0, _v354); }
                } while (c.V0 != 0);
                uint _v355 = c.S1;
                c.S1 = c.S1 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, _v355); }
                uint _v356 = c.S1;
                c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, unchecked((short)2), c.V0, _v356); }
            } while (c.V0 != 0);
            // V1 is reloaded for the tail. The counter is 48 here, so the tail's first test takes
            // the below-80 path and nothing more is written.
            c.V1 = psMemory.ReadU16((c.S2 + 86));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 86, c.V1); }
        }
        if (runTail) {
            uint _v357 = c.V1;
            // The tail tests the 16-bit tick. Below 80, V1 is lowered by 80 but nothing is stored,
            // so ticks 48 to 79 leave the object unchanged.
            c.V0 = c.V1 & unchecked((ushort)65535);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, unchecked((ushort)65535), c.V0, _v357); }
            uint _v358 = c.V0;
            c.V0 = (c.V0 < 80 ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)80), c.V0, _v358); }
            if (c.V0 != 0) {
                uint _v359 = c.V1;
                c.V1 = c.V1 - 80;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)-80), c.V1, _v359); }
            } else {
                uint _v360 = c.V1;
                // From 80 on, V1 becomes tick - 80, masked to 16 bits. A result below 48 (ticks 80
                // to 127) is the shrinking phase, and 48 or more (tick 128 and up) is the reset.
                c.V1 = c.V1 - 80;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)-80), c.V1, _v360); }
                uint _v361 = c.V1;
                c.V1 = c.V1 & unchecked((ushort)65535);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, unchecked((ushort)65535), c.V1, _v361); }
                uint _v362 = c.V1;
                c.V0 = (c.V1 < 48 ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, unchecked((ushort)48), c.V0, _v362); }
                if (c.V0 == 0) {
                    uint _v364 = c.V1;
                    c.V1 = c.V1 >> 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 3, c.V1, _v364); }
                    // Reset sets byte 5 to 8 and clears the counter, so the next call starts the
                    // cycle again at tick 1.
                    c.V0 = 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    psMemory.WriteU8((c.S2 + 5), unchecked((byte)(c.V0)));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 5, c.V0); }
                    psMemory.WriteU16((c.S2 + 86), unchecked((ushort)0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S2 + 86, 0); }
                    c.RA = 2148553980;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    C.func_80014754(c, m);
                    uint _v368 = c.V0;
                    // Only the low byte of func_80014754's V0 result is kept, shifted into bits 8
                    // to 15 and stored at offset 88. For example, a result of 0x1234 stores
                    // 0x3400.
                    c.V0 = c.V0 & unchecked((byte)255);
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, _v368); }
                    uint _v369 = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, _v369); }
                    if ((int)c.V0 >= 0) {
                        psMemory.WriteU32((c.S2 + 88), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 88, c.V0); }
                    } else {
                        psMemory.WriteU32((c.S2 + 88), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 88, c.V0); }
                        uint _v370 = c.V0;
                        c.V0 = c.V0 + 255;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, _v370); }
                    }
                    uint _v371 = c.V0;
                    // Shifting the stored value back down recovers the byte. A byte of 241 or more
                    // overwrites offset 88 with 61440, which is 240 shifted left by 8, so offset
                    // 88 never holds more than 240 * 256.
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, _v371); }
                    uint _v372 = c.V0;
                    c.V0 = (uint)((int)c.V0 < 241 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)241), c.V0, _v372); }
                    if (c.V0 != 0) {
                        uint _v373 = 0;
                        c.V0 = 48896;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)48896), c.V0, _v373); }
                    } else {
                        uint _v374 = 0;
                        c.V0 = 48896;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)48896), c.V0, _v374); }
                        uint _v375 = 0;
                        c.V0 = 61440;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)61440), c.V0, _v375); }
                        psMemory.WriteU32((c.S2 + 88), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 88, c.V0); }
                        uint _v376 = 0;
                        c.V0 = 48896;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)48896), c.V0, _v376); }
                    }
                    // V0 holds the same constant on both clamp paths, and it is stored at offset
                    // 92 next.
                    c.V1 = 2147876864;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    psMemory.WriteU32((c.S2 + 92), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 92, c.V0); }
                    c.V0 = psMemory.ReadU32((c.S2 + 88));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 88, c.V0); }
                    // This reads a global word whose address is the upper half loaded into V1,
                    // less 22520.
                    uint _address = c.V1 - 22520;
                    c.V1 = psMemory.ReadU32(_address);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, _address, c.V1); }
                    uint _v377 = c.V0;
                    uint _v378 = c.V1;
                    // This is a signed compare of offset 88 against the global word. Byte 6
                    // becomes 1 when offset 88 is smaller and 0 otherwise.
                    c.V0 = (uint)((int)_v377 < (int)_v378 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, _v377, _v378); }
                    if (c.V0 == 0) {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        psMemory.WriteU8((c.S2 + 6), unchecked((byte)(0)));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 6, 0); }
                    } else {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        psMemory.WriteU8((c.S2 + 6), unchecked((byte)(c.V0)));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 6, c.V0); }
                    }
                    // func_80015C88 is called with 7 only on the reset path.
                    c.A0 = 7;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.RA = 2148554080;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    C.func_80015C88(c, m);
                } else {
                    uint _v363 = c.V1;
                    // In the shrinking phase, byte 9 is set to 5 - (tick - 80) / 8. For example,
                    // tick 96 gives 5 - 2 = 3, tick 80 gives 5 and tick 127 gives 0.
                    c.V1 = c.V1 >> 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 3, c.V1, _v363); }
                    c.V0 = 5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    uint _v365 = c.V0;
                    uint _v366 = c.V1;
                    c.V0 = _v365 - _v366;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _v365, _v366); }
                    psMemory.WriteU8((c.S2 + 9), unchecked((byte)(c.V0)));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 9, c.V0); }
                    uint _v367 = c.V0;
                    // Bit 7 of the stored byte is shifted into the sign bit, and if it is set,
                    // byte 9 is cleared to 0 instead.
                    c.V0 = c.V0 << 24;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c.V0, _v367); }
                    if ((int)c.V0 < 0) {
                        psMemory.WriteU8((c.S2 + 9), unchecked((byte)(0)));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 9, 0); }
                    }
                }
            }
        }
        // The epilogue runs on every path: it restores RA and S0 to S4 from the frame and releases
        // the 56 bytes.
        c.RA = psMemory.ReadU32((c.SP + 52));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 52, c.RA); }
        c.S4 = psMemory.ReadU32((c.SP + 48));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 48, c.S4); }
        c.S3 = psMemory.ReadU32((c.SP + 44));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44, c.S3); }
        c.S2 = psMemory.ReadU32((c.SP + 40));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40, c.S2); }
        c.S1 = psMemory.ReadU32((c.SP + 36));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36, c.S1); }
        c.S0 = psMemory.ReadU32((c.SP + 32));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32, c.S0); }
        uint _v379 = c.SP;
        c.SP = c.SP + 56;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)56), c.SP, _v379); }
    }

}
