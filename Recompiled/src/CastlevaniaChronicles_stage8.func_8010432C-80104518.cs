/*
 * Draws two sprites whose positions come from a halfword at S0+84, calls one routine with a fixed
 * pointer and 7, steps a per-object state machine, and sets up the fields that state machine
 * reads. Every method runs on CPU state held in CpuContext and on memory reached through PSMemory.
 * Each PgxpCpu call repeats the operation before it for the precision tracker, using standard MIPS
 * register numbers, and runs only when CpuTracking is on. The state machine and the initializer
 * share the object's state byte at +5, its halfword counter at +86 and its word at +88.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        //----------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010432C_stage8(CpuContext c, IMemory m)
        {
            // The cast gives typed reads and writes, and it throws InvalidCastException if m is
            // not a PSMemory.
            var p = (PSMemory)m;

            // The incoming V1 becomes the halfword at SP+20, which lies at offset 4 of the record
            // that A0 = SP+16 points at for the first sprite call.
            p.WriteU16(c.SP + 20, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);

            // ReadU16 zero-extends the value, so V0 holds 0..65535 here.
            c.V0 = p.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);

            uint multA = c.V0;
            uint multB = c.V0;
            // The value is squared as two signed ints into a long, and LO keeps the low 32 bits.
            // Inputs of 46341 or more push the square past int.MaxValue, so LO reads as negative,
            // which is the only way the +15 step below runs.
            long product = (long)(int)multA * (int)multB; //mult
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, multA, multB, true);
            c.V0 = c.LO; //mflo
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);

            uint oldSp = c.SP;
            c.A0 = c.SP + 16; //addiu
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, oldSp);
            // Adding 15 before the arithmetic shift by 4 makes the shift round toward zero like a
            // signed division by 16. For example, LO = -17 gives (-17+15)>>4 = -1.
            if ((int)c.V0 < 0)
            {
                uint oldV0 = c.V0;
                c.V0 = c.V0 + 15; //addiu
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, oldV0);
            }

            // The call's arguments are A0 = SP+16 (the record built here), A1 = S2, and A2 = 0x10.
            c.A1 = c.S2; //move
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 0x10; //li
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint shifted = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4); //sra
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, shifted);
            // Worked example: a field value of 40 squares to 1600, and 1600 >> 4 = 100, minus 8
            // gives 92. The halfword stored at SP+22 is then the halfword at SP+60 plus 92, cut to
            // 16 bits.
            c.V1 = p.ReadU16(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
            uint beforeSub = c.V0;
            c.V0 = c.V0 - 8; //addiu
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, beforeSub);
            // The low 16 bits of S1 fill both SP+24 and SP+26, and they are written again before
            // the second call.
            p.WriteU16(c.SP + 24, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
            p.WriteU16(c.SP + 26, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
            uint addA = c.V1;
            uint addB = c.V0;
            c.V1 = addA + addB; //addu
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, addA, addB);
            p.WriteU16(c.SP + 22, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            // RA gets the address the called routine sees as its return point. Control comes back
            // through the C# call itself.
            c.RA = 0x80104374;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);

            // The field is read again instead of reusing V0. Only S0, S1, S2 and SP are used after
            // the call without being reloaded.
            c.V0 = p.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
            c.V1 = p.ReadU16(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56, c.V1);

            uint beforeSrl = c.V0;
            // The logical shift by 3 divides by 8. With 40 the result is 5 - 6 = -1, so SP+20
            // becomes the halfword at SP+56 minus 1.
            c.V0 = c.V0 >> 3; //srl
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, beforeSrl);
            uint beforeSub2 = c.V0;
            c.V0 = c.V0 - 6; //addiu
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -6, c.V0, beforeSub2);
            uint addC = c.V1;
            uint addD = c.V0;
            c.V1 = addC + addD; //addu
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, addC, addD);
            p.WriteU16(c.SP + 20, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);

            c.V1 = p.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84, c.V1);

            uint multC = c.V1;
            uint multD = c.V1;
            long product2 = (long)(int)multC * (int)multD; //mult
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 3, c.HI, c.LO, multC, multD, true);
            c.V0 = p.ReadU16(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
            c.A3 = c.LO; //mflo
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);

            // T0 starts from the same base as the first sprite's second coordinate: the halfword
            // at SP+60 minus 8.
            uint beforeT0 = c.V0;
            c.T0 = c.V0 - 8; //addiu
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -8, c.T0, beforeT0);
            if ((int)c.A3 < 0)
            {
                uint oldA3 = c.A3;
                c.A3 = c.A3 + 15; //addiu
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 15, c.A3, oldA3);
            }

            uint oldSp2 = c.SP;
            c.A0 = c.SP + 16; //addiu
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, oldSp2);
            c.A1 = c.S2; //move
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 0x10; //li
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint shiftedA3 = c.A3;
            // This repeats the round-toward-zero division by 16 of the square, now on A3.
            c.V0 = (uint)((int)c.A3 >> 4); //sra
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, shiftedA3);
            uint addE = c.T0;
            uint addF = c.V0;
            c.V0 = addE + addF; //addu
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, addE, addF);
            uint beforeSrl2 = c.V1;
            c.V1 = c.V1 >> 3; //srl
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, beforeSrl2);
            uint addG = c.V0;
            uint addH = c.V1;
            // The second coordinate is (SP+60 - 8) + square/16 + value>>3. With 40 this is base +
            // 97, against base + 92 for the first sprite.
            c.V0 = addG + addH; //addu
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, addG, addH);
            p.WriteU16(c.SP + 22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            p.WriteU16(c.SP + 24, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
            p.WriteU16(c.SP + 26, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
            c.RA = 0x801043D8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);


            // RA, S2, S1 and S0 are restored from SP+76..64, and 80 bytes are popped. The method
            // pushes nothing itself, so the caller must have built that 80-byte frame with these
            // slots filled before entry.
            c.RA = p.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
            c.S2 = p.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
            c.S1 = p.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            c.S0 = p.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            uint restoreSp = c.SP;
            c.SP = c.SP + 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, restoreSp);

            return;
        }

        //----------------------------------------

        //----------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801043F0(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;

            // The 24-byte frame only needs to keep RA, at SP+16, because the call overwrites RA.
            uint oldSp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);

            // The arguments are A0 = 0x80190AA4 and A1 = 7. func_80104418 passes the same pair to
            // func_80016498 when it resets from state 2.
            c.A0 = 0x80190000; //lui unsigned
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint upper = c.A0;
            c.A0 = c.A0 | 0xAA4; //ori unsigned
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0xAA4, c.A0, upper);

            p.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);

            c.A1 = 7; //li
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

            c.RA = 0x80104408;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            CastlevaniaChronicles_main.func_80016508(c, m);

            c.RA = p.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint restoreSp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, restoreSp);

            return;
        }

        //----------------------------------------

        //----------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104418(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;

            // The 32-byte frame keeps S0, S1 and RA at SP+16, +20 and +24. Every path rejoins the
            // shared restore at the end.
            uint oldSp = c.SP;
            c.SP = c.SP - 32; //addiu
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);

            p.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);

            // S0 holds the object pointer across the calls. A0 is left unchanged until the state 2
            // path, so the calls in states 0, 1 and 2 also receive the object in A0.
            c.S0 = c.A0; //move
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            p.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            p.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // The byte at +5 is the state. The code handles 0, 1 and 2, and any larger value
            // passes through without changing anything.
            c.V1 = p.ReadU8(c.S0 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

            // S1 = 1 serves both as the constant compared against in state 1 and as the byte
            // stored to a global in state 2.
            c.S1 = 1; //li
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);

            uint state = c.V1;
            // V0 = (state < 2). Once state 1 has been tested, this flag picks between the state 0
            // path and the path for 2 and above.
            c.V0 = ((int)c.V1 < 2) ? 1u : 0u; //slti
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, state);

            // State 1 counts down the halfword at +86 once per call.
            if (c.V1 == c.S1)
            {
                c.V0 = p.ReadU16(c.S0 + 86);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                uint oldTimer = c.V0;
                c.V0 = c.V0 - 1; //addiu
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, oldTimer);
                p.WriteU16(c.S0 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                uint unmasked = c.V0;
                // Masking to 16 bits matches the stored halfword. A counter that is already 0
                // wraps to 0xFFFF and needs 65535 more calls to reach zero.
                c.V0 = c.V0 & 0xFFFF; //andi unsigned
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, unmasked);
                if (c.V0 == 0)
                {
                    c.RA = 0x801044C0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                    // When the countdown ends, the state byte is read again from memory after the
                    // call and incremented, moving 1 to 2.
                    CastlevaniaChronicles_main.func_80014B3C(c, m);

                    c.V0 = p.ReadU8(c.S0 + 5);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                    uint oldState = c.V0;
                    c.V0 = c.V0 + 1; //addiu
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, oldState);
                    p.WriteU8(c.S0 + 5, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                }
            }
            else if (c.V0 != 0)
            {
                c.V0 = 0x80060000; //lui unsigned
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Only state 0 reaches this branch, because the state is a byte below 2 and not 1.
                if (c.V1 == 0)
                {
                    uint address = c.V0 - 0x57F8;
                    c.V0 = p.ReadU32(address);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
                    c.V1 = p.ReadU32(c.S0 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                    uint left = c.V0;
                    uint right = c.V1;
                    // This is a signed compare of a global word against the object's word at +88.
                    // The state advances only when the global is strictly smaller, and otherwise
                    // stays 0.
                    c.V0 = ((int)left < (int)right) ? 1u : 0u; //slt
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, left, right);
                    c.V1 = 0x80060000; //lui unsigned
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    if (c.V0 != 0)
                    {
                        // 0x100 is stored to a global word before func_80015984 is called.
                        c.V0 = 0x100; //li
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU32(c.V1 - 0x6CF8, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x6CF8, c.V0);
                        c.RA = 0x8010448C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                        CastlevaniaChronicles_main.func_80015984(c, m);

                        c.V0 = p.ReadU8(c.S0 + 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // The counter is set to 0x60 = 96, so state 1 lasts 96 calls: the 96th
                        // decrement reaches zero.
                        c.V1 = 0x60; //li
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        p.WriteU16(c.S0 + 86, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86, c.V1);

                        uint oldState = c.V0;
                        c.V0 = c.V0 + 1; //addiu
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, oldState);
                        // The state advances from 0 to 1.
                        p.WriteU8(c.S0 + 5, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                    }
                }
            }
            else
            {
                c.V0 = 2; //li
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // Among states 2 and above, only exactly 2 acts.
                if (c.V1 == c.V0)
                {
                    c.RA = 0x801044DC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                    // func_8001624C is called first, then func_80016498 with the same pointer and
                    // 7 that func_801043F0 uses.
                    CastlevaniaChronicles_main.func_8001624C(c, m);

                    c.A0 = 0x80190000; //lui unsigned
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint upper = c.A0;
                    c.A0 = c.A0 | 0xAA4; //ori unsigned
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0xAA4, c.A0, upper);
                    c.A1 = 7; //li
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 0x801044EC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                    CastlevaniaChronicles_main.func_80016498(c, m);

                    c.V0 = 0x80060000; //lui unsigned
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = 0x80060000; //lui unsigned
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // One global byte gets S1 (1) and another gets 0x14 (20).
                    p.WriteU8(c.V0 - 0x6D6C, (byte)c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 0x6D6C, c.S1);
                    c.V0 = 0x14; //li
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    p.WriteU8(c.V1 - 0x6D7A, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x6D7A, c.V0);

                    // The state returns to 0, so the next call starts again with the comparison
                    // against +88.
                    p.WriteU8(c.S0 + 5, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, 0u);
                }
            }

            // These restores run on every path, including states above 2 and the branches that
            // waited.
            c.RA = p.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = p.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = p.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint restoreSp = c.SP;
            c.SP = c.SP + 32; //addiu
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, restoreSp);
            return;
        }

        //----------------------------------------

        //----------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104518(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;

            // This leaf needs no frame. It writes only through A0, and it leaves V0 = 0x8000 on
            // return.
            c.V0 = 1; //li
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The byte at +4 is set to 1, and the bytes at +3 and +2 are cleared.
            p.WriteU8(c.A0 + 4, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4, c.V0);
            // ORing with the zero register loads 0x8000. It is stored as a full word at +92, so
            // +92 holds 32768.
            c.V0 = 0x8000; //ori
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0x8000, c.V0, 0u);
            p.WriteU8(c.A0 + 3, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, 0u);
            p.WriteU8(c.A0 + 2, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2, 0u);
            // The word at +88 is zeroed. Until something else stores +88, state 0 in func_80104418
            // advances only while the global word compares below zero as signed.
            p.WriteU32(c.A0 + 88, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 88, 0u);
            p.WriteU32(c.A0 + 92, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 92, c.V0);
            // The state byte at +5 is set to 0, the word at +116 is cleared, and the counter at
            // +86 is cleared, so func_80104418 starts at its comparison step.
            p.WriteU8(c.A0 + 5, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5, 0u);
            p.WriteU32(c.A0 + 116, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 116, 0u);
            p.WriteU16(c.A0 + 86, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 86, 0u);
        }

        //----------------------------------------
    }
}
