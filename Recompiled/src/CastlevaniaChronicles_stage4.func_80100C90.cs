/*
 * Runs one guest MIPS routine from a PlayStation stage overlay on a CpuContext register file and
 * PSMemory, and mirrors each step into PgxpCpu when tracking is on. When the status byte at
 * 0x800592D0 equals 3, it reads the halfwords at +20 and +22 of the record at 0x8005A808. It
 * compares them with fixed thresholds to choose 0 or 768 for the word at 0x80059300, and 256 or
 * 512 for the word at 0x8005930C. It then copies two halfwords from 0x80059248/0x8005924A into
 * records at 0x8010F0A0 and 0x801130D4 and passes each record to helpers in
 * CastlevaniaChronicles_main, with S4 and small constants in A1–A3. A nonzero status byte offsets
 * the second record's value and adds a call on 0x80117108. Finally it restores RA and S0–S4 and
 * pops a 40-byte stack frame.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        /// <summary>
        /// On entry, V1 must hold a base high half and V0 the word to store at V1-27892. A 40-byte
        /// frame must already sit at SP, with RA at SP+36 and S0–S4 at SP+16..32, because the end
        /// reloads them and pops it. There is no return value; the results are the memory writes
        /// and the registers left in c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100C90_stage4(CpuContext c, IMemory m)
        {
            // m must actually be a PSMemory, or this cast throws InvalidCastException before
            // anything is written.
            PSMemory mem=(PSMemory)m;
            mem.WriteU32(c.V1-27892, c.V0);
            // Pgxp calls name MIPS registers by number: 0 is the zero register, 2 and 3 are V0 and
            // V1, 4–7 are A0–A3, 8 is T0, 16–20 are S0–S4, 29 is SP and 31 is RA.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 - 27892u, c.V0); }
            c.V0=2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // This is an unsigned byte load, so the shadow for V1 is invalidated instead of being
            // recorded as a load.
            c.V1=mem.ReadU8(c.V0-27952);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0=3;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if(c.V1!=c.V0)
            {
                c.V0=2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0=2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0=2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                ulong baseHi=c.V0;
                c.V1=c.V0-22520;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(-22520)), c.V1, (uint)baseHi); }
                c.V0=mem.ReadU16(c.V1+20);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 20u, c.V0); }
                ulong posX=c.V0;
                // Convert.ToUInt64 of a bool gives 1 or 0, matching sltiu. The halfword is
                // zero-extended, so only 0..107 passes.
                c.V0=(uint)Convert.ToUInt64(c.V0<108);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)108), c.V0, (uint)posX); }
                // clear ends up as (X < 108 ? Y < 26 : Y < 22). Example: X=50 and Y=23 gives
                // clear; X=120 and Y=23 fails both tests, so 768 is written.
                bool clear=false;
                if(c.V0!=0)
                {
                    c.V0=mem.ReadU16(c.V1+22);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 22u, c.V0); }
                    ulong posY=c.V0;
                    c.V0=(uint)Convert.ToUInt64(c.V0<26);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)26), c.V0, (uint)posY); }
                    clear=c.V0!=0;
                    c.V0=2147876864;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                if(!clear)
                {
                    // This runs when X is 108 or more, or when Y is 26 or more. In the second case
                    // Y < 22 cannot hold, so it only changes the result for X of 108 or more.
                    c.V0=mem.ReadU16(c.V1+22);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 22u, c.V0); }
                    ulong posYAgain=c.V0;
                    c.V0=(uint)Convert.ToUInt64(c.V0<22);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)22), c.V0, (uint)posYAgain); }
                    clear=c.V0!=0;
                    c.V0=2147876864;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                if(clear)
                {
                    mem.WriteU32(c.V0-27904, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 - 27904u, 0); }
                }
                else
                {
                    c.V1=2147876864;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.V0=768;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU32(c.V1-27904, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 - 27904u, c.V0); }
                }
                // The record base is rebuilt because V0 and V1 were reused for comparisons above.
                c.V0=2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                ulong baseHi2=c.V0;
                c.V1=c.V0-22520;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(-22520)), c.V1, (uint)baseHi2); }
                c.V0=mem.ReadU16(c.V1+20);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 20u, c.V0); }
                ulong posX2=c.V0;
                c.V0=(uint)Convert.ToUInt64(c.V0<108);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)108), c.V0, (uint)posX2); }
                // small is true only when X < 108 and Y < 26.
                bool small=false;
                if(c.V0!=0)
                {
                    c.V0=mem.ReadU16(c.V1+22);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 22u, c.V0); }
                    ulong posY2=c.V0;
                    c.V0=(uint)Convert.ToUInt64(c.V0<26);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)26), c.V0, (uint)posY2); }
                    c.V1=2147876864;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    small=c.V0!=0;
                }
                if(small)
                {
                    c.V0=256;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V1=2147876864;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.V0=512;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                mem.WriteU32(c.V1-27892, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 - 27892u, c.V0); }
                c.V0=2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            c.V0=mem.ReadU8(c.V0-27952);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if(c.V0!=0)
            {
                // S0 becomes 0x8010F0A0, the first record, and is passed in A0. S1–S3 keep the
                // 0x80060000 base for use after the calls, relying on s registers being preserved
                // across calls under the MIPS convention.
                c.S0=2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                ulong oldS0=c.S0;
                c.S0=c.S0-3936;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(-3936)), c.S0, (uint)oldS0); }
                c.A0=c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.A1=c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
                c.A2=16;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.S1=2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
                c.S2=2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(18, c.S2); }
                c.S3=2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
                c.A3=4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                // The byte at 0x80059252 is added to the halfword at 0x8005924A, and the low 16
                // bits are stored at S0+14. Example: 100 + 8 stores 108. The halfword at
                // 0x80059248 goes to S0+12.
                c.T0=mem.ReadU8(c.S3-28078);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
                c.V0=mem.ReadU16(c.S2-28086);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 - 28086u, c.V0); }
                c.V1=mem.ReadU16(c.S1-28088);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 - 28088u, c.V1); }
                ulong lhsY=c.V0;
                ulong rhsOffset=c.T0;
                c.V0=(uint)(lhsY + rhsOffset);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, (uint)lhsY, (uint)rhsOffset); }
                mem.WriteU16(c.S0+12, (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 12u, c.V1); }
                mem.WriteU16(c.S0+14, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 14u, c.V0); }
                // RA is loaded with the guest return address before each call, as a jal would do,
                // for callees that save or read it.
                c.RA=2148535816;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_8004E8B8(c, m);
                ulong baseS0=c.S0;
                // A0 becomes 0x801130D4. Its +12 and +14 are S0+16448 and S0+16450, so the second
                // record receives the same two fields as the first.
                c.A0=c.S0+16436;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, unchecked((short)16436), c.A0, (uint)baseS0); }
                c.A1=c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
                c.A2=17;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.A3=23;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                c.V1=mem.ReadU16(c.S2-28086);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 - 28086u, c.V1); }
                c.V0=mem.ReadU16(c.S1-28088);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 - 28088u, c.V0); }
                ulong rawY=c.V1;
                // A shift left by 16 followed by an arithmetic shift right by 16 sign-extends the
                // halfword. Adding the sign bit before the shift right by 1 halves with rounding
                // toward zero. Example: 0xFFFB is -5, -5+1 = -4, and shifting gives -2; 9 gives 4.
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, (uint)rawY); }
                mem.WriteU16(c.S0+16448, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 16448u, c.V0); }
                ulong shiftedY=c.V1;
                c.V0=(uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 16, c.V0, (uint)shiftedY); }
                ulong signSrc=c.V1;
                c.V1=c.V1>>31;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 31, c.V1, (uint)signSrc); }
                ulong halfLhs=c.V0;
                ulong halfRhs=c.V1;
                c.V0=(uint)(halfLhs + halfRhs);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, (uint)halfLhs, (uint)halfRhs); }
                c.V1=mem.ReadU8(c.S3-28078);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                ulong halfSum=c.V0;
                c.V0=(uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, (uint)halfSum); }
                ulong offsetByte=c.V1;
                // The offset byte plus 16 is added to the halved value. Example: Y=40 with a byte
                // of 8 gives 20 + 24 = 44, which is stored at S0+16450.
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, (uint)offsetByte); }
                ulong sumLhs=c.V0;
                ulong sumRhs=c.V1;
                c.V0=(uint)(sumLhs + sumRhs);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, (uint)sumLhs, (uint)sumRhs); }
                mem.WriteU16(c.S0+16450, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 16450u, c.V0); }
                c.RA = 2148535884;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_8004E480(c, m);
                c.A0=2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                ulong oldA0=c.A0;
                c.A0=c.A0+28936;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)28936), c.A0, (uint)oldA0); }
                c.A1=c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
                c.A2=18;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.A3=26;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            }
            else
            {
                c.S0=2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                ulong oldS0=c.S0;
                c.S0=c.S0-3936;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(-3936)), c.S0, (uint)oldS0); }
                c.A0=c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.A1=c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
                c.A2=16;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.S1=2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
                c.S2=2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(18, c.S2); }
                c.V0=2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.A3=4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                // V0 serves as the base here where the other branch used S3, so S3 is left unset
                // on this path.
                c.T0=mem.ReadU8(c.V0-28078);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
                c.V0=mem.ReadU16(c.S2-28086);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 - 28086u, c.V0); }
                c.V1=mem.ReadU16(c.S1-28088);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 - 28088u, c.V1); }
                ulong lhsY=c.V0;
                ulong rhsOffset=c.T0;
                c.V0=(uint)(lhsY + rhsOffset);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, (uint)lhsY, (uint)rhsOffset); }
                mem.WriteU16(c.S0+12, (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 12u, c.V1); }
                mem.WriteU16(c.S0+14, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 14u, c.V0); }
                c.RA = 2148535700;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_8004E8B8(c, m);
                ulong baseS0=c.S0;
                c.A0=c.S0+16436;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, unchecked((short)16436), c.A0, (uint)baseS0); }
                c.A1=c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
                c.A2=17;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.A3=4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                c.V1=mem.ReadU16(c.S2-28086);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 - 28086u, c.V1); }
                c.V0=mem.ReadU16(c.S1-28088);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 - 28088u, c.V0); }
                ulong rawY=c.V1;
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, (uint)rawY); }
                mem.WriteU16(c.S0+16448, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 16448u, c.V0); }
                ulong shiftedY=c.V1;
                c.V0=(uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 16, c.V0, (uint)shiftedY); }
                ulong signSrc=c.V1;
                c.V1=c.V1>>31;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 31, c.V1, (uint)signSrc); }
                ulong halfLhs=c.V0;
                ulong halfRhs=c.V1;
                c.V0=(uint)(halfLhs + halfRhs);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, (uint)halfLhs, (uint)halfRhs); }
                ulong halfSum=c.V0;
                c.V0=(uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, (uint)halfSum); }
                // Example: Y=-7 gives -7+1 = -6, and the shift right by 1 stores -3.
                mem.WriteU16(c.S0+16450, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 16450u, c.V0); }
            }
            c.RA = 2148535912;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // With a nonzero byte this call handles the record at 0x80117108. With a zero byte it
            // handles 0x801130D4, using A2=17 and A3=4.
            CastlevaniaChronicles_main.func_8004E8B8(c, m);
            // RA and S0–S4 are reloaded from the frame. Adding 40 to SP pops the frame, so the
            // caller gets back its own stack pointer and saved registers.
            c.RA=mem.ReadU32(c.SP+36);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36u, c.RA); }
            c.S4=mem.ReadU32(c.SP+32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
            c.S3=mem.ReadU32(c.SP+28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
            c.S2=mem.ReadU32(c.SP+24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
            c.S1=mem.ReadU32(c.SP+20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0=mem.ReadU32(c.SP+16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            ulong oldSP=c.SP;
            c.SP=c.SP+40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, (uint)oldSP); }
        }
    }
}
