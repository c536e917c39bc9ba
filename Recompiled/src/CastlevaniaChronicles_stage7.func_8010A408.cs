/*
 * Updates one object whose base address arrives in A0, working on the emulated CPU registers in
 * CpuContext and on memory through PSMemory. It adds the words at offsets 96 and 100 into those at
 * 156 and 160, derives words 88 and 92 from the results and two global halfwords, and copies all
 * four into a 180-byte record chosen by the byte at offset 8. The byte at offset 5 then selects
 * the state handling: values 0, 1 and 2 each have a branch, and larger values go straight to the
 * final calls. State 0 and state 1 switch on thresholds of the halfword at 162. State 2 counts
 * down the halfword at 86 and either resets to state 0 or adjusts words 96 and 100 through helper
 * calls and func_8010D0F0. Every path ends by calling func_801090C0 and then func_8010A174 on the
 * same object before restoring the saved registers.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010A408(CpuContext c, IMemory m)
        {
            // The cast assumes m is a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory p = (PSMemory)m;
            uint prevSp = c.SP;
            // Opens a 40-byte frame: S0, S1 and RA are saved at SP+24, SP+28 and SP+32, and SP+16
            // and SP+18 serve as two halfword output slots for func_8001468C.
            c.SP = c.SP - 40u;
            // Each PgxpCpu call after an operation mirrors it with the same register numbers (29
            // is SP, 17 is S1, 31 is RA) and runs only when Pgxp.CpuTracking is on; when changing
            // an operation, change its tracking call to match.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, prevSp);
            p.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            // S1 keeps the object base for the whole function because A0 is reused as an argument
            // and temporary register; S1 is callee-saved, which is why it was stored in the frame
            // first.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            p.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            p.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // Both pairs are loaded before either sum is stored, so each sum uses the values from
            // before this call.
            c.V0 = p.ReadU32(c.S1 + 156u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 156u, c.V0);
            c.A0 = p.ReadU32(c.S1 + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 96u, c.A0);
            c.V1 = p.ReadU32(c.S1 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 160u, c.V1);
            c.A1 = p.ReadU32(c.S1 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 100u, c.A1);
            uint tAdd = c.V0;
            uint tAdd2 = c.A0;
            // uint addition wraps, so a sum that passes 32 bits keeps only its low 32 bits, as the
            // stored word would.
            c.V0 = tAdd + tAdd2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, tAdd, tAdd2);
            uint tAdd4 = c.V1;
            uint tAdd5 = c.A1;
            c.V1 = tAdd4 + tAdd5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, tAdd4, tAdd5);
            p.WriteU32(c.S1 + 160u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 160u, c.V1);
            // lui
            c.V1 = 2147876864u; // 0x80310000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            p.WriteU32(c.S1 + 156u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 156u, c.V0);
            uint sra = c.V0;
            // The arithmetic shift keeps the sign: 0x3400 becomes 0x34 (52), and 0xFFFFFF00
            // becomes 0xFFFFFFFF (-1).
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, sra);
            // A2 keeps this sign-extended halfword untouched until the state 2 branch adds 240 to
            // it, so no step in between may overwrite A2.
            c.A2 = (uint)(short)p.ReadU16(c.V1 - 28088u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V1 - 28088u, c.A2);
            c.A0 = p.ReadU8(c.S1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            uint sll = c.A2;
            c.V1 = c.A2 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 8, c.V1, sll);
            uint tAdd13 = c.V0;
            uint tAdd14 = c.V1;
            // Word 88 becomes (word 156 >> 8) + (halfword << 8); for example, word 156 = 0x3400
            // and halfword 2 give 52 + 512 = 564.
            c.V0 = tAdd13 + tAdd14;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tAdd13, tAdd14);
            // lui
            c.V1 = 2147876864u; // 0x80310000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            p.WriteU32(c.S1 + 88u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
            c.V0 = p.ReadU32(c.S1 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 160u, c.V0);
            // A3 likewise holds the second global halfword until the state 2 branch adds 96 to it.
            c.A3 = (uint)(short)p.ReadU16(c.V1 - 28086u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V1 - 28086u, c.A3);
            uint sra2 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, sra2);
            uint sll2 = c.A3;
            c.V1 = c.A3 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 7, 8, c.V1, sll2);
            uint tAdd20 = c.V0;
            uint tAdd21 = c.V1;
            c.V0 = tAdd20 + tAdd21;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tAdd20, tAdd21);
            // Word 92 is built from word 160 and the second halfword exactly as word 88 was built
            // from word 156 and the first.
            p.WriteU32(c.S1 + 92u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
            uint sll3 = c.A0;
            // These shifts, the add and the subtract multiply the byte at offset 8 by 180: first
            // 3n, then 3n*16 - 3n = 45n, then 45n*4 = 180n; for n = 2 the record offset is 360.
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, sll3);
            uint tAdd25 = c.V0;
            uint tAdd26 = c.A0;
            c.V0 = tAdd25 + tAdd26;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, tAdd25, tAdd26);
            uint sll4 = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, sll4);
            uint tSub = c.V1;
            uint tSub2 = c.V0;
            c.V1 = tSub - tSub2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tSub, tSub2);
            uint sll5 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, sll5);
            // lui
            c.V0 = 2147876864u; // 0x80310000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint tAdd33 = c.V0;
            // V0 becomes the table base, 0x80310000 minus 22456. Adding 180n selects record n, and
            // the four words are copied to the same offsets 88, 92, 156 and 160 inside it.
            c.V0 = c.V0 - 22456u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, tAdd33);
            c.A0 = p.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 88u, c.A0);
            uint tAdd35 = c.V1;
            uint tAdd36 = c.V0;
            c.V1 = tAdd35 + tAdd36;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tAdd35, tAdd36);
            p.WriteU32(c.V1 + 88u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 88u, c.A0);
            c.V0 = p.ReadU32(c.S1 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
            p.WriteU32(c.V1 + 92u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 92u, c.V0);
            c.V0 = p.ReadU32(c.S1 + 156u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 156u, c.V0);
            p.WriteU32(c.V1 + 156u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 156u, c.V0);
            c.V0 = p.ReadU32(c.S1 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 160u, c.V0);
            p.WriteU32(c.V1 + 160u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 160u, c.V0);
            // The byte at offset 5 is the state. V0 records whether it is below 2, so the else-if
            // can pick state 0 once state 1 has been tested. A0 = 1 serves both as the comparison
            // value and as the state stored on the 0-to-1 transition.
            c.V1 = p.ReadU8(c.S1 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            uint tSlti = c.V1;
            c.V0 = (int)c.V1 < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, tSlti);
            // storeVelocity marks the paths that leave a new value for word 100 in V0; the write
            // itself happens after the branches.
            bool storeVelocity = false;
            if (c.V1 == c.A0)
            {
                // State 1: the halfword at 162 lies inside the word at 160 updated above and is
                // compared, signed, against 97.
                c.V0 = (uint)(short)p.ReadU16(c.S1 + 162u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 162u, c.V0);
                uint tSlti3 = c.V0;
                c.V0 = (int)c.V0 < 97 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)97, c.V0, tSlti3);
                // lui
                c.V1 = 4294901760u; // 0xFFFF0000
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                if (c.V0 != 0)
                {
                    // A value below 97 switches to state 2, starts the halfword counter at 86 at
                    // 128 and zeroes word 100, so the decrement below starts from 0 on this call.
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    p.WriteU8(c.S1 + 5u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                    c.V0 = 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    p.WriteU16(c.S1 + 86u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
                    p.WriteU32(c.S1 + 100u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 100u, 0u);
                }
                c.V0 = p.ReadU32(c.S1 + 100u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100u, c.V0);
                uint tOri = c.V1;
                // V1 becomes 0xFFFF4000, which is -49152 as a signed word, so word 100 drops by
                // 0xC000 on each state 1 call; from 0 it becomes 0xFFFF4000.
                c.V1 = c.V1 | 0x4000u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0x4000, c.V1, tOri);
                uint tAdd39 = c.V0;
                uint tAdd40 = c.V1;
                c.V0 = tAdd39 + tAdd40;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tAdd39, tAdd40);
                storeVelocity = true;
            }
            else if (c.V0 != 0)
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // This is reached only when the state byte is 0, because the byte is unsigned and
                // state 1 was handled first, so the test always passes.
                if (c.V1 == 0)
                {
                    c.V0 = (uint)(short)p.ReadU16(c.S1 + 162u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 162u, c.V0);
                    uint tSlti2 = c.V0;
                    // At 96 or above the state becomes 1; below 96 nothing changes, and word 100
                    // is not rewritten because storeVelocity stays false.
                    c.V0 = (int)c.V0 < 96 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)96, c.V0, tSlti2);
                    if (c.V0 == 0)
                    {
                        // lui
                        c.V0 = 2148663296u; // 0x80420000
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // The state becomes 1 through A0, the global halfword at 0x80420000 + 3298
                        // is cleared, and then func_80014C2C runs with the registers as they stand
                        // here.
                        p.WriteU8(c.S1 + 5u, (byte)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.A0);
                        p.WriteU16(c.V0 + 3298u, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 3298u, 0u);
                        // RA receives this call site's return address before the call, so the
                        // callee finds it in c.RA as it would after a jump-and-link.
                        c.RA = 0x8010A518u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014C2C(c, m);
                    }
                    else
                    {
                        // lui
                        c.V0 = 2148663296u; // 0x80420000
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                }
            }
            else
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    // State 2: ReadU16 zero-extends the counter, so a counter of 0 decrements to
                    // 0xFFFF and the countdown continues rather than firing.
                    c.V0 = p.ReadU16(c.S1 + 86u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86u, c.V0);
                    uint tAdd42 = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, tAdd42);
                    p.WriteU16(c.S1 + 86u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
                    uint tAndi = c.V0;
                    // The mask tests only the 16 bits just stored; with a counter of 1 the result
                    // is 0, and the reset branch runs.
                    c.V0 = c.V0 & 0xFFFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, tAndi);
                    // lui
                    c.V1 = 2148663296u; // 0x80420000
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    if (c.V0 == 0)
                    {
                        // When the counter expires, the global halfword at 0x80420000 + 3296 is
                        // incremented, words 96 and 100 are zeroed and the counter is rearmed at
                        // 8. The state also returns to 0, and the low two bits of byte 3 are set.
                        c.V0 = p.ReadU16(c.V1 + 3296u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 3296u, c.V0);
                        // Word 100 stays 0 because storeVelocity is left false on this path.
                        p.WriteU32(c.S1 + 96u, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96u, 0u);
                        p.WriteU32(c.S1 + 100u, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 100u, 0u);
                        uint tAdd44 = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tAdd44);
                        p.WriteU16(c.V1 + 3296u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 3296u, c.V0);
                        c.V1 = p.ReadU8(c.S1 + 3u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU16(c.S1 + 86u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
                        // lui
                        c.V0 = 2148663296u; // 0x80420000
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        p.WriteU8(c.S1 + 5u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, 0);
                        uint tOri2 = c.V1;
                        c.V1 = c.V1 | 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)3, c.V1, tOri2);
                        p.WriteU8(c.S1 + 3u, (byte)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3u, c.V1);
                        // lui
                        c.V1 = 131072u; // 0x00020000
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        p.WriteU32(c.V0 + 3328u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 3328u, c.V1);
                        // lui
                        c.V0 = 2148663296u; // 0x80420000
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        p.WriteU32(c.V0 + 3332u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 3332u, c.V1);
                    }
                    else
                    {
                        // While the counter is still running, a signed halfword at offset 158 of
                        // 225 or more halves both global words before they are used.
                        c.V0 = (uint)(short)p.ReadU16(c.S1 + 158u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 158u, c.V0);
                        uint tSlti4 = c.V0;
                        c.V0 = (int)c.V0 < 225 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)225, c.V0, tSlti4);
                        if (c.V0 == 0)
                        {
                            // lui
                            c.A0 = 2148663296u; // 0x80420000
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            // lui
                            c.A1 = 2148663296u; // 0x80420000
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            c.V0 = p.ReadU32(c.A0 + 3328u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 3328u, c.V0);
                            c.V1 = p.ReadU32(c.A1 + 3332u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 3332u, c.V1);
                            uint tSra = c.V0;
                            // The arithmetic right shift by 1 halves with rounding toward negative
                            // infinity: 0x20000 becomes 0x10000, and -3 becomes -2.
                            c.V0 = (uint)((int)c.V0 >> 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, tSra);
                            uint tSra2 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, tSra2);
                            p.WriteU32(c.A0 + 3328u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 3328u, c.V0);
                            p.WriteU32(c.A1 + 3332u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 3332u, c.V1);
                        }
                        uint tAddiu = c.A2;
                        // The halfwords loaded near the start are offset by 240 and 96 and go to
                        // func_80012B8C in A2 and A3, with words 88 and 92 shifted right by 8 in
                        // A0 and A1.
                        c.A2 = c.A2 + 240u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 240, c.A2, tAddiu);
                        uint tAddiu2 = c.A3;
                        c.A3 = c.A3 + 96u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 96, c.A3, tAddiu2);
                        c.A0 = p.ReadU32(c.S1 + 88u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 88u, c.A0);
                        c.A1 = p.ReadU32(c.S1 + 92u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 92u, c.A1);
                        uint tSra3 = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, tSra3);
                        uint tSra4 = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, tSra4);
                        c.RA = 0x8010A608u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80012B8C(c, m);
                        uint tAndi2 = c.V0;
                        // Only the low byte of func_80012B8C's V0 result is kept, as the first
                        // argument to func_8001468C.
                        c.A0 = c.V0 & 0xFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, (ushort)0xFF, c.A0, tAndi2);
                        uint tAddiu3 = c.SP;
                        // A1 and A2 point at the stack slots SP+16 and SP+18, which are read back
                        // as signed halfwords after the call.
                        c.A1 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, tAddiu3);
                        uint tAddiu4 = c.SP;
                        c.A2 = c.SP + 18u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 18, c.A2, tAddiu4);
                        c.RA = 0x8010A618u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001468C(c, m);
                        // lui
                        c.V0 = 2148663296u; // 0x80420000
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A0 = (uint)(short)p.ReadU16(c.SP + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 16u, c.A0);
                        c.A1 = p.ReadU32(c.V0 + 3328u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 3328u, c.A1);
                        c.V0 = p.ReadU32(c.S1 + 96u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 96u, c.V0);
                        c.S0 = (uint)(short)p.ReadU16(c.SP + 18u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.SP + 18u, c.S0);
                        uint tSll = c.A0;
                        // Shifting left 16 and then arithmetically right 17 halves the signed
                        // 16-bit value: 10 gives 5, -6 gives -3 and -7 gives -4.
                        c.A0 = c.A0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, tSll);
                        uint tSra5 = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 17);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 17, c.A0, tSra5);
                        // A0 is word 96 plus half the first slot, and A1 is the global word at
                        // 3328; together they are the arguments of the first func_8010D0F0 call.
                        uint tAddu2 = c.V0;
                        uint tAddu3 = c.A0;
                        c.A0 = tAddu2 + tAddu3;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, tAddu2, tAddu3);
                        // The second slot is prepared in S0 because S0 is callee-saved and
                        // survives the first func_8010D0F0 call, while argument and temporary
                        // registers may not.
                        uint tSll2 = c.S0;
                        c.S0 = c.S0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, tSll2);
                        uint tSra6 = c.S0;
                        c.S0 = (uint)((int)c.S0 >> 17);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 17, c.S0, tSra6);
                        c.RA = 0x8010A644u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8010D0F0(c, m);
                        // lui
                        c.V1 = 2148663296u; // 0x80420000
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // The first call's result, still in V0, becomes the new word 96. The
                        // second call takes word 100 plus half the second slot, together with the
                        // global word at 3332, and its V0 result is written to word 100 below.
                        c.A1 = p.ReadU32(c.V1 + 3332u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 3332u, c.A1);
                        c.A0 = p.ReadU32(c.S1 + 100u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 100u, c.A0);
                        p.WriteU32(c.S1 + 96u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96u, c.V0);
                        uint tAddu4 = c.A0;
                        uint tAddu5 = c.S0;
                        c.A0 = tAddu4 + tAddu5;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, tAddu4, tAddu5);
                        c.RA = 0x8010A65Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8010D0F0(c, m);
                        storeVelocity = true;
                    }
                }
            }

            if (storeVelocity)
            {
                // Only the state 1 path and the running countdown in state 2 reach this store;
                // every other path leaves word 100 as the branches left it.
                p.WriteU32(c.S1 + 100u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
            }
            // Both helpers get the object base in A0, in this order, on every path, including
            // states above 2.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x8010A668u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801090C0(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x8010A670u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010A174(c, m);
            // RA, S1 and S0 are restored from the frame and the 40 bytes are released; the slots
            // at SP+16 and SP+18 are not read after this.
            c.RA = p.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S1 = p.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = p.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            uint tAddiu5 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, tAddiu5);
        }
    }
}
