/*
 * Builds screen primitives in the stack frame and queues them. Four halfword pairs are read from a
 * 32-byte record in a stack array, and the first member of each pair is shifted by subtracting A3.
 * The result is passed to GsSortPoly. One GsSPRITE-shaped struct is then filled and queued twice
 * with GsSortFastSprite, first with texture page 7 and then with page 9. Each register update is
 * mirrored to PgxpCpu when CPU tracking is on, and the function ends by reloading RA and S0–S5 and
 * popping a 512-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_poststage1
    {
        /// <summary>
        /// Expects SP to point at a 512-byte frame whose top words hold saved RA and S0–S5, with
        /// the record array at SP+96. Also expects A2 to be a record index, A3 an amount to
        /// subtract, V0 a byte base, S4 a data pointer and S5 the ordering table used by every sort
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100C90_poststage1(CpuContext c, IMemory m)
        {
            // The cast gives access to the sized reads and writes; passing any other IMemory fails
            // here with an invalid cast.
            PSMemory p = (PSMemory)m;
            // Each ramN local keeps a source register's value from before the write, so the PGXP
            // call can pair old inputs with the new result.
            uint ram = c.SP;
            // V1 becomes the base of the 32-byte records; record n starts at SP+96+n*32.
            c.V1 = c.SP + 96;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 29, (short)96, c.V1, ram);
            uint ram1 = c.V0;
            c.V0 += 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, (short)24, c.V0, ram1);
            // Only the low 8 bits survive, so V0=240 gives 264 and stores 8; the byte lands 37
            // bytes into the primitive at SP+56.
            p.WriteU8(c.SP + 93, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 93, c.V0);
            // A2<<5 is the record's byte offset, for example index 2 gives 64, so the first
            // halfword is read from SP+160.
            uint ram2 = c.A2;
            c.V0 = c.A2 << 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 6, 5, c.V0, ram2);
            uint ram3 = c.V1;
            uint ram4 = c.V0;
            c.V0 = ram3 + ram4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 3, 2, c.V0, ram3, ram4);
            // Each record halfword is loaded through ReadU16 and mirrored as a signed lh; the
            // value is then used as a 32-bit register.
            uint loadAddr1 = c.V0;
            c.V0 = p.ReadU16(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, loadAddr1, c.V0);
            // A2 now holds index*8 so that (A2+k)<<2 equals index*32+4k, which addresses the k-th
            // 4-byte word of the same record.
            uint ram5 = c.A2;
            c.A2 = c.A2 << 3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(6, 6, 3, c.A2, ram5);
            // Words 0, 2, 4 and 6 of the record have A3 subtracted, but words 1, 3, 5 and 7 are
            // copied unchanged. For example, 300 with A3=100 stores 200, while 50 stores 0xFFCE,
            // which is -50 as a halfword.
            uint ram6 = c.V0;
            uint ram7 = c.A3;
            c.V0 = ram6 - ram7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 7, c.V0, ram6, ram7);
            // The pairs go to SP+64/66, 72/74, 80/82 and 88/90, 8 bytes apart, at offsets 8, 16,
            // 24 and 32 of the primitive at SP+56.
            p.WriteU16(c.SP + 64, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 64, c.V0);
            // The index+1 word is the second member of the first pair, at record offset 4.
            uint ram8 = c.A2;
            c.V0 = c.A2 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 6, (short)1, c.V0, ram8);
            uint ram9 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, ram9);
            uint ram10 = c.V1;
            uint ram11 = c.V0;
            c.V0 = ram10 + ram11;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 3, 2, c.V0, ram10, ram11);
            uint loadAddr2 = c.V0;
            c.V0 = p.ReadU16(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, loadAddr2, c.V0);
            // This member is stored without subtracting A3.
            p.WriteU16(c.SP + 66, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 66, c.V0);
            uint ram12 = c.A2;
            c.V0 = c.A2 + 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 6, (short)2, c.V0, ram12);
            uint ram13 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, ram13);
            uint ram14 = c.V1;
            uint ram15 = c.V0;
            c.V0 = ram14 + ram15;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 3, 2, c.V0, ram14, ram15);
            uint loadAddr3 = c.V0;
            c.V0 = p.ReadU16(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, loadAddr3, c.V0);
            uint ram16 = c.V0;
            uint ram17 = c.A3;
            c.V0 = ram16 - ram17;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 7, c.V0, ram16, ram17);
            p.WriteU16(c.SP + 72, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 72, c.V0);
            uint ram18 = c.A2;
            c.V0 = c.A2 + 3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 6, (short)3, c.V0, ram18);
            uint ram19 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, ram19);
            uint ram20 = c.V1;
            uint ram21 = c.V0;
            c.V0 = ram20 + ram21;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 3, 2, c.V0, ram20, ram21);
            uint loadAddr4 = c.V0;
            c.V0 = p.ReadU16(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, loadAddr4, c.V0);
            p.WriteU16(c.SP + 74, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 74, c.V0);
            uint ram22 = c.A2;
            c.V0 = c.A2 + 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 6, (short)4, c.V0, ram22);
            uint ram23 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, ram23);
            uint ram24 = c.V1;
            uint ram25 = c.V0;
            c.V0 = ram24 + ram25;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 3, 2, c.V0, ram24, ram25);
            uint loadAddr5 = c.V0;
            c.V0 = p.ReadU16(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, loadAddr5, c.V0);
            // Argument setup for GsSortPoly is interleaved with the loads; A1 takes the ordering
            // table from S5 and is reloaded from S5 before each later call.
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 21, c.A1);
            uint ram26 = c.V0;
            uint ram27 = c.A3;
            c.V0 = ram26 - ram27;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 7, c.V0, ram26, ram27);
            p.WriteU16(c.SP + 80, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 80, c.V0);
            uint ram28 = c.A2;
            c.V0 = c.A2 + 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 6, (short)5, c.V0, ram28);
            uint ram29 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, ram29);
            uint ram30 = c.V1;
            uint ram31 = c.V0;
            c.V0 = ram30 + ram31;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 3, 2, c.V0, ram30, ram31);
            uint loadAddr6 = c.V0;
            c.V0 = p.ReadU16(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, loadAddr6, c.V0);
            // A0 points at the primitive whose bytes from +8 through +37 are filled here.
            uint ram32 = c.SP;
            c.A0 = c.SP + 56;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, (short)56, c.A0, ram32);
            p.WriteU16(c.SP + 82, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 82, c.V0);
            uint ram33 = c.A2;
            c.V0 = c.A2 + 6;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 6, (short)6, c.V0, ram33);
            uint ram34 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, ram34);
            uint ram35 = c.V1;
            uint ram36 = c.V0;
            c.V0 = ram35 + ram36;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 3, 2, c.V0, ram35, ram36);
            // A2 is turned into the word offset of record word 7 before it is overwritten with the
            // priority argument 16.
            uint ram37 = c.A2;
            c.A2 += 7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 6, (short)7, c.A2, ram37);
            uint ram38 = c.A2;
            c.A2 <<= 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(6, 6, 2, c.A2, ram38);
            uint loadAddr7 = c.V0;
            c.V0 = p.ReadU16(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, loadAddr7, c.V0);
            // V1 is moved to the last word of the record, so the final halfword is read through V1
            // rather than through V0.
            uint ram39 = c.V1;
            uint ram40 = c.A2;
            c.V1 = ram39 + ram40;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 6, c.V1, ram39, ram40);
            uint ram41 = c.V0;
            uint ram42 = c.A3;
            c.V0 = ram41 - ram42;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 7, c.V0, ram41, ram42);
            p.WriteU16(c.SP + 88, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 88, c.V0);
            c.V0 = p.ReadU16(c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.V1, c.V0);
            // 16 is the third argument passed to GsSortPoly in A2.
            c.A2 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            p.WriteU16(c.SP + 90, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 90, c.V0);
            // RA is loaded with a fixed return address before each call, as a jal would, so callee
            // code that reads RA sees the expected value.
            c.RA = 2148535656;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortPoly(c, m);
            // The word built in V0 is stored as the struct's first 32-bit word, its attribute
            // field; it is not rewritten before the second sprite call.
            c.V0 = 16777216;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            uint ram43 = c.V0;
            c.V0 |= 64;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 2, (ushort)64, c.V0, ram43);
            // From here SP+16 holds a GsSPRITE layout: attribute at +0, x at +4, y at +6, w at +8,
            // h at +10, tpage at +12, u and v at +14 and +15, and cx and cy at +16 and +18.
            uint ram44 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, (short)16, c.A0, ram44);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 21, c.A1);
            // Both sprite calls use priority 31 in A2 and the ordering table in S5.
            c.A2 = 31;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            p.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.V0 = 7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // S3, S1, S2 and S0 carry cx=448, h=224, y=32 and w=256, so the second sprite can
            // rewrite them without rebuilding the constants.
            c.S3 = 448;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(19, c.S3);
            c.S1 = 224;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(17, c.S1);
            c.S2 = 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(18, c.S2);
            p.WriteU16(c.SP + 28, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 28, c.V0);
            // The halfword at S4+4348 is read here and again for the second sprite; it is
            // subtracted from the sprite's left edge.
            c.V0 = p.ReadU16(c.S4 + 4348);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.S4 + 4348, c.V0);
            c.S0 = 256;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(16, c.S0);
            // u and v start at 0 and are written only here, so the second sprite relies on the
            // struct still holding these bytes after the first call.
            p.WriteU8(c.SP + 30, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 30, 0);
            p.WriteU8(c.SP + 31, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 31, 0);
            p.WriteU16(c.SP + 32, (ushort)c.S3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(19, c.SP + 32, c.S3);
            p.WriteU16(c.SP + 34, (ushort)c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(17, c.SP + 34, c.S1);
            p.WriteU16(c.SP + 22, (ushort)c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(18, c.SP + 22, c.S2);
            p.WriteU16(c.SP + 24, (ushort)c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(16, c.SP + 24, c.S0);
            p.WriteU16(c.SP + 26, (ushort)c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(17, c.SP + 26, c.S1);
            // x = 256 - value. For example, a value of 100 places this sprite at x=156, and a
            // value of 0 places it at 256.
            uint ram45 = c.S0;
            uint ram46 = c.V0;
            c.V0 = ram45 - ram46;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 16, 2, c.V0, ram45, ram46);
            p.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 20, c.V0);
            c.RA = 2148535748;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // The first sprite is queued with tpage 7 and cy 224.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            uint ram47 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, (short)16, c.A0, ram47);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 21, c.A1);
            c.A2 = 31;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            // The value is read again, not reused from the first pass, because V0 and V1 may be
            // changed by the first call.
            c.V1 = p.ReadU16(c.S4 + 4348);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.S4 + 4348, c.V1);
            // The second sprite changes only tpage to 9, cy to 225 and x; the other fields are
            // rewritten with the same values.
            c.V0 = 9;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.SP + 28, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 28, c.V0);
            c.V0 = 225;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            // The base 512 puts this sprite 256 to the right of the first: a value of 100 gives
            // x=412, next to the first sprite's 156 plus its width of 256.
            c.V0 = 512;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.SP + 32, (ushort)c.S3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(19, c.SP + 32, c.S3);
            p.WriteU16(c.SP + 22, (ushort)c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(18, c.SP + 22, c.S2);
            p.WriteU16(c.SP + 24, (ushort)c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(16, c.SP + 24, c.S0);
            p.WriteU16(c.SP + 26, (ushort)c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(17, c.SP + 26, c.S1);
            uint ram48 = c.V0;
            uint ram49 = c.V1;
            c.V0 = ram48 - ram49;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 3, c.V0, ram48, ram49);
            p.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 20, c.V0);
            c.RA = 2148535812;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // After this call nothing else is drawn; the remaining code only restores registers.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // Saved registers are reloaded from the top of the frame, RA at +504 down to S0 at
            // +480, so the caller gets back its own S0–S5.
            c.RA = p.ReadU32(c.SP + 504);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 504, c.RA);
            c.S5 = p.ReadU32(c.SP + 500);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(21, c.SP + 500, c.S5);
            c.S4 = p.ReadU32(c.SP + 496);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(20, c.SP + 496, c.S4);
            c.S3 = p.ReadU32(c.SP + 492);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(19, c.SP + 492, c.S3);
            c.S2 = p.ReadU32(c.SP + 488);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 488, c.S2);
            c.S1 = p.ReadU32(c.SP + 484);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 484, c.S1);
            c.S0 = p.ReadU32(c.SP + 480);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 480, c.S0);
            // Releasing the 512 bytes after the reloads matters because the reloads read through
            // the old SP.
            uint ram50 = c.SP;
            c.SP += 512;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)512, c.SP, ram50);
        }
    }
}
