/*
 * Fills one sprite record on the stack at SP+16 and passes it again and again to GsSortFastSprite
 * and GsSortFlipSprite, changing only the position, size, the bytes at SP+30/SP+31 and the leading
 * word between calls. Inputs come from V1, from the object record at S2 (bytes at +5 and +10,
 * halfword at +114, words at +88 and +92) and from the halfwords at SP+56 and SP+60, called base56
 * and base60 below. Bit 0 of the byte at S2+10 picks FP (16 or -16) and bit 7 picks S6 (64 or 0),
 * and both offsets shift the later sprites. One leading sprite, a loop of eight rows, an optional
 * loop of eight columns and a final pair run in that order, each loop polling interrupts on every
 * pass. When Pgxp.CpuTracking is set, every step is mirrored into PgxpCpu using MIPS register
 * numbers (2 for V0, 29 for SP).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Works only on the guest registers in c and guest memory in m and has no C# return value;
        /// it expects SP to address a frame whose saved registers sit at SP+64 through SP+100,
        /// which the end reloads before popping 104 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103118_stage5(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException if m is any IMemory other than
            // PSMemory.
            var mem = (PSMemory)m;
            uint _prev = c.V1;
            // These steps compute V1 minus the smallest multiple of 4 not below V1, leaving 0, -1,
            // -2 or -3; for V1=5, (5+3)>>2<<2 = 8 and 5-8 = -3.
            c.V0 = c.V1 + 3; 
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 3, c.V0, _prev); }
            _prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2); 
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, _prev); }
            _prev = c.V0;
            c.V0 = c.V0 << 2; 
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _prev); }
            uint _va = c.V1;
            uint _vb = c.V0;
            c.V0 = _va - _vb; 
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, _va, _vb); }
            _prev = c.V0;
            // The shift pair sign-extends the low 16 bits, so the small negative result stays
            // negative as a halfword value.
            c.V0 = c.V0 << 16; 
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, _prev); }
            _prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16); 
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, _prev); }
            // 3 minus that remainder gives 3..6, and *16+96 turns it into 144..192, which fits the
            // byte store at SP+30; V1=5 gives (3+3)*16+96 = 192.
            c.V1 = 3; 
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            _va = c.V1;
            _vb = c.V0;
            c.V1 = _va - _vb; 
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _va, _vb); }
            _prev = c.V1;
            c.V1 = c.V1 << 4; 
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, _prev); }
            _prev = c.V1;
            c.V1 = c.V1 + 96; 
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 96, c.V1, _prev); }
            // These two bytes are set only for the leading sprite; each later stage overwrites
            // both before its own draws.
            mem.WriteU8(c.SP + 30, (byte)c.V1); 
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V1); }
            mem.WriteU8(c.SP + 31, (byte)0); 
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, 0); }
            // Bit 0 of this flag byte chooses the branch below, and bit 7 (mask 128) feeds the
            // subtraction in the first arm.
            c.V1 = mem.ReadU8(c.S2 + 10); 
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            _prev = c.V1;
            c.V0 = c.V1 & 1; 
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 1, c.V0, _prev); }
            // With bit 0 set, S4 becomes ((flag & 128) - (h - 256)) / 8 truncated toward zero and
            // FP is -16, where h is the signed halfword at S2+114; otherwise S4 is h / 8 truncated
            // toward zero and FP is 16.
            if (c.V0 != 0)
            {
                _prev = c.V1;
                c.V1 = c.V1 & 128; 
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 128, c.V1, _prev); }
                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 114); 
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 114, c.V0); }
                _prev = c.V0;
                c.V0 = c.V0 - 256; 
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -256, c.V0, _prev); }
                _va = c.V1;
                _vb = c.V0;
                c.V1 = _va - _vb; 
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _va, _vb); }
                // An arithmetic shift by 3 rounds toward minus infinity, so negative values get +7
                // first to round toward zero instead: with bit 7 clear and h=300, 0-(300-256) =
                // -44, -44+7 = -37, -37>>3 = -5.
                if ((int)c.V1 >= 0)
                {
                    // FP holds -16 as a two's-complement uint; through S5 and S3 it moves the
                    // leading, row and final sprites 32 units left of where the FP=16 branch puts
                    // them.
                    c.FP = 4294967280; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
                }
                else
                {
                    c.FP = 4294967280; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
                    _prev = c.V1;
                    c.V1 = c.V1 + 7; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 7, c.V1, _prev); }
                }
                _prev = c.V1;
                c.S4 = (uint)((int)c.V1 >> 3); 
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(20, 3, 3, c.S4, _prev); }
            }
            else
            {
                _prev = c.V1;
                c.V1 = c.V1 & 128; 
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 128, c.V1, _prev); }
                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 114); 
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 114, c.V0); }
                // The same truncating division: h=-20 gives (-20+7)>>3 = -13>>3 = -2, where a bare
                // shift would give -3.
                if ((int)c.V0 >= 0)
                {
                    c.FP = 16; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
                }
                else
                {
                    c.FP = 16; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
                    _prev = c.V0;
                    c.V0 = c.V0 + 7; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 7, c.V0, _prev); }
                }
                _prev = c.V0;
                c.S4 = (uint)((int)c.V0 >> 3); 
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(20, 2, 3, c.S4, _prev); }
            }
            // Arguments for the leading sprite: A0 points at the record, A2 is 15, A1 is the word
            // at SP+104 and A3 is derived from the flag byte below.
            c.A0 = c.SP + 16; 
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
            c.A2 = 15; 
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.S0 = 0; 
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            _prev = c.FP;
            // S5 = FP - 8 is 8 when FP is 16 and -24 when FP is -16; it is the x offset of the
            // leading sprite and of every row sprite.
            c.V0 = c.FP - 8; 
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 30, -8, c.V0, _prev); }
            c.S5 = c.V0; 
            if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 2, c.S5); }
            c.S7 = 16; 
            if (Pgxp.CpuTracking) { PgxpCpu.Const(23, c.S7); }
            // S3 starts at -88 (4294967208 read as signed) and grows by 16 per row, giving row
            // offsets -88, -72, ..., 24.
            c.S3 = 4294967208; 
            if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
            // SP+104 lies just past the 104-byte frame released at the end; its word is passed as
            // A1 to every sprite call in this method.
            c.A1 = mem.ReadU32(c.SP + 104); 
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 104, c.A1); }
            c.A3 = mem.ReadU8(c.S2 + 10); 
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
            c.V0 = c.S7; 
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 23, c.V0); }
            // Width and height at SP+24 and SP+26 are 16 for this sprite, and each later draw sets
            // them to 16 again before its call.
            mem.WriteU16(c.SP + 24, (ushort)c.V0); 
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
            mem.WriteU16(c.SP + 26, (ushort)c.V0); 
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
            // The base halfwords are read unsigned, but only the low 16 bits of each sum reach the
            // halfword stores, so their sign does not change the stored result.
            c.V0 = mem.ReadU16(c.SP + 56); 
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 56, c.V0); }
            c.V1 = mem.ReadU16(c.SP + 60); 
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); }
            _prev = c.V0; _va = c.S5;
            c.V0 = _prev + _va; 
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 21, c.V0, _prev, _va); }
            _prev = c.V1;
            c.V1 = _prev - 6; 
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -6, c.V1, _prev); }
            // A3 becomes 1 when bit 7 of the flag byte is clear and 0 when it is set, so S6 = A3
            // << 6 is 64 or 0; A3 itself also reaches GsSortFastSprite.
            _prev = c.A3;
            c.A3 = _prev & 128; 
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(7, 7, 128, c.A3, _prev); }
            _prev = c.A3;
            c.A3 = (uint)(c.A3 < 1 ? 1u : 0u); 
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(7, 7, 1, c.A3, _prev); }
            _prev = c.A3;
            c.S6 = c.A3 << 6; 
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(22, 7, 6, c.S6, _prev); }
            // Leading sprite position: x = base56 + S5, y = base60 - 6.
            mem.WriteU16(c.SP + 20, (ushort)c.V0); 
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
            mem.WriteU16(c.SP + 22, (ushort)c.V1); 
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
            // RA gets a fixed guest address before each call, matching the link register a MIPS
            // call sets, because callees receive the whole context c.
            c.RA = 2148545008; 
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // func_80028638 gets A0 and A1 from the words at S2+88 and S2+92 and pointers to SP+56
            // and SP+60 in A2 and A3; the loops below reread those halfwords after it returns, so
            // anything it stores there moves the later sprites.
            c.A2 = c.SP + 56; 
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 56, c.A2, c.SP); }
            c.A3 = c.SP + 60; 
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 60, c.A3, c.SP); }
            c.A0 = mem.ReadU32(c.S2 + 88); 
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 88, c.A0); }
            c.A1 = mem.ReadU32(c.S2 + 92); 
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 92, c.A1); }
            // S1 = S4 + S6 is set before the call and read by the row loop after it; as a MIPS
            // saved register it is expected to survive the call.
            _prev = c.S4; _vb = c.S6;
            c.S1 = _prev + _vb; 
            if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 20, 22, c.S1, _prev, _vb); }
            c.RA = 2148545032; 
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028638(c, m); 
            c.V0 = 48; 
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The halfwords at SP+32 and SP+34 get 48 and 481, and the bytes at SP+30/SP+31 become
            // 96 and 80; all four stay unchanged through the row loop.
            mem.WriteU16(c.SP + 32, (ushort)c.V0); 
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); }
            c.V0 = 481; 
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16(c.SP + 34, (ushort)c.V0); 
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
            c.V0 = 96; 
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU8(c.SP + 30, (byte)c.V0); 
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
            c.V0 = 80; 
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU8(c.SP + 31, (byte)c.V0); 
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
            // Eight passes (S0 = 0..7); S1 and S3 both advance 16 per pass, so the y written below
            // equals base60 + S1 - 88, and a row is drawn only when S1 >= 81. With S4 = 0 and S6 =
            // 64, S1 runs 64, 80, 96, ..., so passes 0 and 1 are skipped and six rows are drawn.
            while (true)
            {
                // Interrupts are polled once at the top of each pass, before any drawing.
                Interrupts.Poll(c, m);
                _prev = c.S1;
                // This is a signed compare, so rows whose S1 is 80 or less, including negative
                // values, take the arm that only resets A0.
                c.V0 = (uint)((int)c.S1 < 81 ? 1 : 0); 
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 81, c.V0, _prev); }
                if (c.V0 != 0)
                {
                    c.A0 = c.SP + 16; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
                }
                else
                {
                    // A drawn row reloads A1 and both base halfwords, sets A2 to 16 and rewrites
                    // the width and height from S7 before its call.
                    c.A0 = c.SP + 16; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
                    c.A1 = mem.ReadU32(c.SP + 104); 
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 104, c.A1); }
                    c.V1 = mem.ReadU16(c.SP + 56); 
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
                    c.V0 = mem.ReadU16(c.SP + 60); 
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 60, c.V0); }
                    c.A2 = 16; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    mem.WriteU16(c.SP + 24, (ushort)c.S7); 
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(23, c.SP + 24, c.S7); }
                    mem.WriteU16(c.SP + 26, (ushort)c.S7); 
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(23, c.SP + 26, c.S7); }
                    // x = base56 + S5, the same column as the leading sprite.
                    _prev = c.V1; _vb = c.S5;
                    c.V1 = _prev + _vb; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 21, c.V1, _prev, _vb); }
                    _prev = c.V0; _vb = c.S6;
                    c.V0 = _prev + _vb; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 22, c.V0, _prev, _vb); }
                    // y = base60 + S6 + S4 + S3, which equals base60 + S1 - 88 at this point.
                    _prev = c.V0; _vb = c.S4;
                    c.V0 = _prev + _vb; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, _prev, _vb); }
                    _prev = c.V0; _vb = c.S3;
                    c.V0 = _prev + _vb; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 19, c.V0, _prev, _vb); }
                    mem.WriteU16(c.SP + 20, (ushort)c.V1); 
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                    mem.WriteU16(c.SP + 22, (ushort)c.V0); 
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
                    c.RA = 2148545128; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                }
                // S3 and S0 advance on every pass, drawn or not, so a skipped row still moves the
                // next row down by 16.
                _prev = c.S3;
                c.S3 = c.S3 + 16; 
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 16, c.S3, _prev); }
                _prev = c.S0;
                c.S0 = c.S0 + 1; 
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, _prev); }
                _prev = c.S0;
                c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0); 
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 8, c.V0, _prev); }
                // On the eighth pass the loop exits before S1's increment, and the statement after
                // the loop supplies it, so S1 ends at S4 + S6 + 128.
                if (c.V0 == 0)
                {
                    break;
                }
                _prev = c.S1;
                c.S1 = _prev + 16; 
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 16, c.S1, _prev); }
            }
            _prev = c.S1;
            c.S1 = _prev + 16; 
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 16, c.S1, _prev); }
            // The bytes at SP+30/SP+31 become 96 and 64 for the column sprites.
            c.V0 = 96; 
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU8(c.SP + 30, (byte)c.V0); 
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
            c.V0 = 64; 
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU8(c.SP + 31, (byte)c.V0); 
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
            // The column loop runs only when the byte at S2+5 is zero and bit 0 of the byte at
            // S2+10 is clear; every path leaves S0 = 0 and S3 = FP - 16 for the final pair.
            c.V0 = mem.ReadU8(c.S2 + 5); 
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 != 0)
            {
                c.S0 = 0; 
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                _prev = c.FP;
                c.S3 = _prev - 16; 
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 30, -16, c.S3, _prev); }
            }
            else
            {
                c.S0 = 0; 
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                c.V0 = mem.ReadU8(c.S2 + 10); 
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                _prev = c.V0;
                c.V0 = _prev & 1; 
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, _prev); }
                if (c.V0 != 0)
                {
                    _prev = c.FP;
                    c.S3 = _prev - 16; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 30, -16, c.S3, _prev); }
                }
                else
                {
                    _prev = c.FP;
                    c.S3 = _prev - 16; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 30, -16, c.S3, _prev); }
                    // S3 is replaced by S4 - 12 for the column loop and set back to FP - 16 after
                    // it.
                    c.S0 = 0; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                    _prev = c.S4;
                    c.S3 = _prev - 12; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 20, -12, c.S3, _prev); }
                    // From here on, S2 no longer addresses the object; it holds the 16 used as
                    // column width and height.
                    c.S2 = 16; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
                    // S1 = -S4 tracks each column's x offset: x = base56 - (S4 - 12) + 16*S0 =
                    // base56 + 12 + S1.
                    _va = 0;
                    _vb = c.S4;
                    c.S1 = _va - _vb; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(17, 0, 20, c.S1, _va, _vb); }
                    while (true)
                    {
                        // Interrupts are polled at the top of every column pass, drawn or not.
                        Interrupts.Poll(c, m);
                        _prev = c.S1;
                        c.V0 = _prev + 3; 
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 3, c.V0, _prev); }
                        _prev = c.V0;
                        // An unsigned compare of S1 + 3 against 63 accepts S1 from -3 to 59 in one
                        // test, because a negative sum wraps to a large unsigned value. With S4 =
                        // -5, S1 runs 5, 21, 37, 53, 69, ..., so columns 0 to 3 are drawn and the
                        // rest skipped.
                        c.V0 = (uint)(c.V0 < 63 ? 1u : 0u); 
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 63, c.V0, _prev); }
                        if (c.V0 == 0)
                        {
                            _prev = c.S0;
                            c.A3 = c.S0 << 4; 
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 16, 4, c.A3, _prev); }
                        }
                        else
                        {
                            _prev = c.S0;
                            c.A3 = c.S0 << 4; 
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 16, 4, c.A3, _prev); }
                            c.A0 = c.SP + 16; 
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
                            c.A1 = mem.ReadU32(c.SP + 104); 
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 104, c.A1); }
                            c.V1 = mem.ReadU16(c.SP + 56); 
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
                            c.V0 = mem.ReadU16(c.SP + 60); 
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 60, c.V0); }
                            c.A2 = 16; 
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                            mem.WriteU16(c.SP + 24, (ushort)c.S2); 
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, c.SP + 24, c.S2); }
                            mem.WriteU16(c.SP + 26, (ushort)c.S2); 
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, c.SP + 26, c.S2); }
                            _prev = c.V1; _vb = c.S3;
                            c.V1 = _prev - _vb; 
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 19, c.V1, _prev, _vb); }
                            _prev = c.V1; _vb = c.A3;
                            c.V1 = _prev + _vb; 
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, _prev, _vb); }
                            // Every column sprite sits at y = base60 - 8.
                            _prev = c.V0;
                            c.V0 = _prev - 8; 
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8, c.V0, _prev); }
                            mem.WriteU16(c.SP + 20, (ushort)c.V1); 
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                            mem.WriteU16(c.SP + 22, (ushort)c.V0); 
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
                            c.RA = 2148545284; 
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        }
                        _prev = c.S0;
                        c.S0 = c.S0 + 1; 
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, _prev); }
                        _prev = c.S0;
                        c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0); 
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 8, c.V0, _prev); }
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        _prev = c.S1;
                        c.S1 = _prev + 16; 
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 16, c.S1, _prev); }
                    }
                    // The exit skips the in-loop S1 increment, so this one completes the eighth
                    // step; S0 and S3 are then reset for the final pair, as on the other paths.
                    _prev = c.S1;
                    c.S1 = _prev + 16; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 16, c.S1, _prev); }
                    c.S0 = 0; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                    _prev = c.FP;
                    c.S3 = _prev - 16; 
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 30, -16, c.S3, _prev); }
                }
            }
            _prev = c.S4;
            // For the final pair, S2 = S4 + 38 gives y = base60 + S6 + S4 + 38, S3 (FP - 16, so 0
            // or -32) gives x = base56 + S3 + 16*S0, and S1 supplies the width and height of 16.
            c.S2 = c.S4 + 38; 
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 20, 38, c.S2, _prev); }
            c.S1 = 16; 
            if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
            c.V0 = 96; 
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU8(c.SP + 30, (byte)c.V0); 
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
            c.V0 = c.S1; 
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
            mem.WriteU8(c.SP + 31, (byte)c.V0); 
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
            c.V0 = 64; 
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The record's leading word is 64 for the first sprite of the pair; it is rewritten
            // after each flip-sprite call.
            mem.WriteU32(c.SP + 16, c.V0); 
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
            c.A0 = c.SP + 16; 
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
            // Two passes (S0 = 0, 1); S0 is incremented before the draw, but A3 already holds the
            // old S0 * 16.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A2 = 15; 
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                _prev = c.S0;
                c.A3 = c.S0 << 4; 
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 16, 4, c.A3, _prev); }
                c.A1 = mem.ReadU32(c.SP + 104); 
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 104, c.A1); }
                c.V1 = mem.ReadU16(c.SP + 56); 
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
                c.V0 = mem.ReadU16(c.SP + 60); 
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 60, c.V0); }
                _prev = c.S0;
                c.S0 = _prev + 1; 
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, _prev); }
                mem.WriteU16(c.SP + 24, (ushort)c.S1); 
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
                mem.WriteU16(c.SP + 26, (ushort)c.S1); 
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
                _prev = c.V1; _vb = c.S3;
                c.V1 = _prev + _vb; 
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 19, c.V1, _prev, _vb); }
                _prev = c.V1; _vb = c.A3;
                c.V1 = _prev + _vb; 
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, _prev, _vb); }
                _prev = c.V0; _vb = c.S6;
                c.V0 = _prev + _vb; 
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 22, c.V0, _prev, _vb); }
                _prev = c.V0; _vb = c.S2;
                c.V0 = _prev + _vb; 
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, _prev, _vb); }
                mem.WriteU16(c.SP + 20, (ushort)c.V1); 
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                mem.WriteU16(c.SP + 22, (ushort)c.V0); 
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
                c.RA = 2148545404; 
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Both sprites of the pair go through GsSortFlipSprite instead of
                // GsSortFastSprite, with A2 = 15 as for the leading sprite.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                // 8388608 | 64 = 0x800040, the same 64 plus bit 23; because it is written after
                // the call, only the second sprite sees it, and the word stays set when the method
                // returns.
                c.V0 = 8388608; 
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                _prev = c.V0;
                c.V0 = _prev | 64; 
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 64, c.V0, _prev); }
                mem.WriteU32(c.SP + 16, c.V0); 
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                _prev = c.S0;
                // Exit once S0 reaches 2; A0 is reset at the end of each continuing pass so the
                // next call again gets the record address.
                c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0); 
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 2, c.V0, _prev); }
                if (c.V0 == 0)
                {
                    break;
                }
                c.A0 = c.SP + 16; 
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
            }
            c.A0 = c.SP + 16; 
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
            // RA, FP and S7 down to S0 are reloaded from SP+100 down to SP+64, undoing every
            // change this method made to them, including the reuse of S2.
            c.RA = mem.ReadU32(c.SP + 100); 
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 100, c.RA); }
            c.FP = mem.ReadU32(c.SP + 96); 
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 96, c.FP); }
            c.S7 = mem.ReadU32(c.SP + 92); 
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 92, c.S7); }
            c.S6 = mem.ReadU32(c.SP + 88); 
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 88, c.S6); }
            c.S5 = mem.ReadU32(c.SP + 84); 
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 84, c.S5); }
            c.S4 = mem.ReadU32(c.SP + 80); 
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 80, c.S4); }
            c.S3 = mem.ReadU32(c.SP + 76); 
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 76, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 72); 
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 72, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 68); 
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 68, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 64); 
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 64, c.S0); }
            // Releasing 104 bytes matches the frame layout used above, whose highest saved slot is
            // SP+100.
            _prev = c.SP;
            c.SP = c.SP + 104; 
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 104, c.SP, _prev); }
        }
    }
}
