/*
 * Draws a list of 10-byte records as sprites through GsSortFastSprite. The method is a MIPS R3000
 * routine expressed over a CpuContext and PlayStation memory. It saves the callee-saved registers
 * in a 96-byte stack frame and fills the fixed fields of one GsSPRITE-shaped block at SP+16. It
 * then walks the records from the A2 pointer until it reads a kind halfword of 255. For each
 * record it converts the position through func_80028638 and drops records whose result falls
 * outside −16..256 on either axis. Two jump tables indexed by the kind choose size, offset and
 * texture coordinates, and the sprite is sorted into the A0 ordering table at priority 18. When
 * Pgxp.CpuTracking is on, each register and memory change is also reported to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// Arguments arrive in the emulated registers. A0 is kept in S6 and becomes GsSortFastSprite's
    /// second argument. A1 is kept in S5 as a base whose words at +88 and +92 are added to each
    /// converted position. A2 is kept in S2 and points at the first record. A record holds, at byte
    /// offsets 0, 2, 4, 6 and 8, a kind (255 ends the list), a mirror flag, a flag choosing cy, and
    /// two position values. No value is returned. The caller's S0–S6, RA and SP are restored before
    /// the normal exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801025B8_stage5(CpuContext c, IMemory m)
    {
        // The explicit cast throws InvalidCastException when m is not a PSMemory. Memory access
        // below goes through psMem, while m itself is passed on to the callees.
        PSMemory psMem = (PSMemory) m;
        
        // These locals only capture an operand before a register is overwritten, so the PgxpCpu
        // calls can receive both the old and the new value. None of them carries meaning from one
        // step to the next, and several are reused for unrelated values.
        uint oldSp;
        uint address;
        long temp;
        uint valueA;
        uint valueB;
        uint valueC;
        uint valueD;
        uint valueE;
        long temp_2;
        uint switchTemp;
        // Opens a 96-byte frame. SP+16 onward is the sprite block, SP+56 and SP+60 are output
        // words for func_80028638, and SP+64..SP+92 save S0, S1, S2, S3, S4, S5, S6 and RA in that
        // order.
        oldSp = c.SP;
        c.SP = c.SP - 96u;
        // Each tracked change is mirrored into PgxpCpu using MIPS register numbers: 29 is SP, 31
        // is RA, 16–22 are S0–S6, 2 and 3 are V0 and V1, 4–7 are A0–A3, and 8 is T0. The report
        // comes after the change because it is handed the new value read back from the context.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -96, c.SP, oldSp);
        }
        // Each S register is written to its frame slot before an argument is moved into it, so the
        // exit code can put the caller's value back.
        psMem.WriteU32(c.SP + 88u, c.S6);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(22, c.SP + 88u, c.S6);
        }
        // S6 holds the first argument for the whole loop, because A0 is reused for per-record call
        // arguments.
        c.S6 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(22, 4, c.S6);
        }
        psMem.WriteU32(c.SP + 84u, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 84u, c.S5);
        }
        // S5 holds the second argument. Only its words at +88 and +92 are read, once per record,
        // as offsets added to the shifted position values.
        c.S5 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(21, 5, c.S5);
        }
        psMem.WriteU32(c.SP + 72u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 72u, c.S2);
        }
        // S2 holds the record pointer and advances by 10 bytes per record. It always points at the
        // current record's kind halfword.
        c.S2 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 6, c.S2);
        }
        // Halfword 26 at SP+28 is the tpage field of the sprite block. It is set once here and is
        // the same for every record drawn by this call.
        c.V0 = 26u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        psMem.WriteU16(c.SP + 28u, (ushort) c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.SP + 28u, c.V0);
        }
        // V0 is loaded as an upper-half constant, so the next load reads a fixed global halfword.
        // Only whether that halfword is zero matters: it selects the colour bytes below.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V1 = psMem.ReadU16(c.V0 - 27876u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.V0 - 27876u, c.V1);
        }
        // V0 = 48 is stored further down as the cx field at SP+32, after the remaining registers
        // are saved.
        c.V0 = 48u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // RA is saved because the calls inside the loop load new values into it. It is read back
        // from this slot just before the frame is released.
        psMem.WriteU32(c.SP + 92u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 92u, c.RA);
        }
        psMem.WriteU32(c.SP + 80u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 80u, c.S4);
        }
        psMem.WriteU32(c.SP + 76u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 76u, c.S3);
        }
        psMem.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 68u, c.S1);
        }
        psMem.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 64u, c.S0);
        }
        // The attribute word at SP+16 and the halfword at SP+42 are zeroed once. The halfword at
        // SP+40 is zeroed on both branches below, so the attribute, mx and my fields are all zero
        // for every record.
        psMem.WriteU32(c.SP + 16u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.SP + 16u, 0u);
        }
        psMem.WriteU16(c.SP + 32u, (ushort) c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        }
        psMem.WriteU16(c.SP + 42u, (ushort) 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.SP + 42u, 0u);
        }
        // Picks the colour bytes r, g, b at SP+36..38. A zero global gives 128, 128, 128, and a
        // nonzero global gives 151, 103, 64. Both paths end at writeBlue, which stores whatever V0
        // holds at that point as b.
        if (c.V1 == 0u)
        {
            psMem.WriteU16(c.SP + 40u, (ushort) 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.SP + 40u, 0u);
            }
        }
        else
        {
            psMem.WriteU16(c.SP + 40u, (ushort) 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.SP + 40u, 0u);
            }
            // Byte stores are reported to the tracker through InvalidateMem at the written address
            // rather than as a register-to-memory move.
            c.V0 = 151u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            psMem.WriteU8(c.SP + 36u, (byte) c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 36u, c.V0);
            }
            c.V0 = 103u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            psMem.WriteU8(c.SP + 37u, (byte) c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 37u, c.V0);
            }
            // V0 = 64 reaches writeBlue and becomes the b byte on the nonzero path.
            c.V0 = 64u;
            if (!Pgxp.CpuTracking)
            {
                goto writeBlue;
            }
            PgxpCpu.Const(2, c.V0);
            goto writeBlue;
        }
        // On the zero path a single V0 = 128 is written to r and g here and to b at writeBlue.
        c.V0 = 128u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        psMem.WriteU8(c.SP + 36u, (byte) c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 36u, c.V0);
        }
        psMem.WriteU8(c.SP + 37u, (byte) c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 37u, c.V0);
        }
        // Shared store of the b byte at SP+38. V0 holds 64 or 128 depending on the branch taken
        // above.
        writeBlue:  
        psMem.WriteU8(c.SP + 38u, (byte) c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 38u, c.V0);
        }
        // The first record's kind is tested before the loop. A list that starts with 255 draws
        // nothing and goes straight to the register restore.
        c.V1 = (uint) (short) psMem.ReadU16(c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.S2, c.V1);
        }
        c.V0 = 255u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // S3 = 32 is set on both paths. Inside the loop, S3 = 32, S0 = 8 and S4 = 16 serve as
        // width and height values for the size cases, and S0 also supplies v = 8 in one texture
        // case.
        if (c.V1 == c.V0)
        {
            c.S3 = 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(19, c.S3);
            }
        }
        else
        {
            c.S3 = 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(19, c.S3);
            }
            c.S0 = 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(16, c.S0);
            }
            c.S4 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(20, c.S4);
            }
            // S1 starts 4 bytes into the record and moves in step with S2. Reads at S1−2, S1, S1+2
            // and S1+4 therefore reach record offsets 2, 4, 6 and 8.
            uint local_s2 = c.S2;
            c.S1 = c.S2 + 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 18, 4, c.S1, local_s2);
            }
            // Runs one pass per record. It leaves normally only when the next kind reads 255; an
            // unknown jump-table value leaves the method through Dispatcher.Call instead.
            while (true)
            {
                // Interrupts.Poll is called once at the start of every pass, with the context and
                // memory, before any of the record is read.
                Interrupts.Poll(c, m);
                oldSp = c.SP;
                // A2 and A3 hold the addresses of the output words at SP+56 and SP+60 that
                // func_80028638 receives with the position.
                c.A2 = c.SP + 56u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, 56, c.A2, oldSp);
                }
                oldSp = c.SP;
                c.A3 = c.SP + 60u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 29, 60, c.A3, oldSp);
                }
                // Offsets 6 and 8 are sign-extended, shifted left by 11 (times 2048) and added to
                // the base words at S5+88 and S5+92. For example, a value of 3 with a base word of
                // 1000 gives 1000 + 6144 = 7144. The additions wrap at 32 bits.
                c.A0 = (uint) (short) psMem.ReadU16(c.S1 + 2u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(4, c.S1 + 2u, c.A0);
                }
                c.V0 = psMem.ReadU32(c.S5 + 88u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S5 + 88u, c.V0);
                }
                c.A1 = (uint) (short) psMem.ReadU16(c.S1 + 4u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(5, c.S1 + 4u, c.A1);
                }
                address = c.A0;
                c.A0 = c.A0 << 11;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 11, c.A0, address);
                }
                valueA = c.V0;
                valueB = c.A0;
                c.A0 = valueA + valueB;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 2, 4, c.A0, valueA, valueB);
                }
                c.V0 = psMem.ReadU32(c.S5 + 92u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S5 + 92u, c.V0);
                }
                address = c.A1;
                c.A1 = c.A1 << 11;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 5, 11, c.A1, address);
                }
                valueC = c.V0;
                valueD = c.A1;
                c.A1 = valueC + valueD;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(5, 2, 5, c.A1, valueC, valueD);
                }
                // RA is given a fixed value before the call, as a MIPS call instruction would
                // leave it. Any code that reads or saves RA sees this value.
                c.RA = 2148542080u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // Receives A0, A1 and the two output addresses. The words it leaves at SP+56 and
                // SP+60 are then treated as this record's x and y.
                CastlevaniaChronicles_main.func_80028638(c, m);
                // Visibility test: a record is drawn only when both output words, read as signed
                // 32-bit values, lie in −16..256. For example, x = −17 or x = 257 skips straight
                // to the advance step, while x = 0 with y = 256 is drawn.
                c.V1 = psMem.ReadU32(c.SP + 56u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.SP + 56u, c.V1);
                }
                valueE = c.V1;
                c.V0 = (uint) ((int) c.V1 < -16 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 3, -16, c.V0, valueE);
                }
                // x below −16 skips drawing. The comparison with 257 on this path only sets V0,
                // which is replaced before it is next read.
                if (c.V0 != 0u)
                {
                    temp_2 = (long) (int) c.V1;
                    c.V0 = (uint) ((int) c.V1 < 257 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, 257, c.V0, (uint) temp_2);
                    }
                }
                else
                {
                    temp_2 = (long) (int) c.V1;
                    c.V0 = (uint) ((int) c.V1 < 257 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, 257, c.V0, (uint) temp_2);
                    }
                    if (c.V0 != 0u)
                    {
                        // x passed both bounds, so the same two-bound test is now applied to the y
                        // word at SP+60.
                        c.V1 = psMem.ReadU32(c.SP + 60u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.SP + 60u, c.V1);
                        }
                        temp_2 = (long) (int) c.V1;
                        c.V0 = (uint) ((int) c.V1 < -16 ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 3, -16, c.V0, (uint) temp_2);
                        }
                        if (c.V0 != 0u)
                        {
                            temp_2 = (long) (int) c.V1;
                            c.V0 = (uint) ((int) c.V1 < 257 ? 1 : 0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 3, 257, c.V0, (uint) temp_2);
                            }
                        }
                        else
                        {
                            temp_2 = (long) (int) c.V1;
                            c.V0 = (uint) ((int) c.V1 < 257 ? 1 : 0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 3, 257, c.V0, (uint) temp_2);
                            }
                            // y of 257 or more skips drawing, as does y below −16 in the branch
                            // above.
                            if (c.V0 == 0u)
                            {
                                c.V0 = 2147876864u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                            }
                            else
                            {
                                c.V0 = 2147876864u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                // Loads a signed global word and derives two frame indices from
                                // it. A negative value gets +3 before the arithmetic shift by 2,
                                // so the division by 4 rounds toward zero. For example, −5 becomes
                                // −2, and −2 >> 2 = −1 rather than the −2 that −5 >> 2 would give.
                                uint address1 = c.V0 - 27912u;
                                c.V0 = psMem.ReadU32(address1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, address1, c.V0);
                                }
                                if ((int) c.V0 >= 0)
                                {
                                    // A0 is built in two steps (upper half, then OR of the low
                                    // half) into 0x55555556. The high 32 bits of a signed product
                                    // with it, minus the sign word (−1 for a negative operand, 0
                                    // otherwise), give the operand divided by 3, rounded toward
                                    // zero.
                                    c.A0 = 1431633920u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(4, c.A0);
                                    }
                                }
                                else
                                {
                                    c.A0 = 1431633920u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(4, c.A0);
                                    }
                                    switchTemp = c.V0;
                                    c.V0 = c.V0 + 3u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 2, 3, c.V0, switchTemp);
                                    }
                                }
                                switchTemp = c.A0;
                                c.A0 = c.A0 | 21846u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Ori(4, 4, 21846, c.A0, switchTemp);
                                }
                                address = c.V0;
                                // A1 = the global word / 4, rounded toward zero. The product's HI
                                // word, read below, is the first step of dividing it by 3.
                                c.A1 = (uint) ((int) c.V0 >> 2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(5, 2, 2, c.A1, address);
                                }
                                uint local_temp = c.A1;
                                uint local_temp_2 = c.A0;
                                temp = (long) (int) local_temp * (long) (int) local_temp_2;
                                c.LO = (uint) temp;
                                c.HI = (uint) (temp >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(5, 4, c.HI, c.LO, local_temp, local_temp_2, true);
                                }
                                valueC = c.V0;
                                // The sign word is taken from V0, the adjusted global value,
                                // rather than from A1. The signs agree except when the global is
                                // −3..−1, and then A1 is 0, so the quotient is still right.
                                c.V0 = (uint) ((int) c.V0 >> 31);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(2, 2, 31, c.V0, valueC);
                                }
                                c.T0 = c.HI;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mfhi(8, c.T0, c.HI);
                                }
                                valueD = c.T0;
                                valueB = c.V0;
                                // A2 and then V1 take A1 / 3. For a global value of 50: A1 = 12
                                // and V1 = 4.
                                c.A2 = valueD - valueB;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(6, 8, 2, c.A2, valueD, valueB);
                                }
                                c.V1 = c.A2;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(3, 6, c.V1);
                                }
                                address = c.V1;
                                uint local_temp_3 = c.A0;
                                // A second product prepares V1 / 3, while 3 × V1 (shift plus add)
                                // is subtracted from A1. That leaves A2 = A1 mod 3: for 50, 12 −
                                // 12 = 0, and for 100, 25 − 24 = 1.
                                temp_2 = (long) (int) address * (long) (int) local_temp_3;
                                c.LO = (uint) temp_2;
                                c.HI = (uint) (temp_2 >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(3, 4, c.HI, c.LO, address, local_temp_3, true);
                                }
                                valueA = c.V1;
                                c.V0 = c.V1 << 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 3, 1, c.V0, valueA);
                                }
                                valueB = c.V0;
                                valueC = c.V1;
                                c.V0 = valueB + valueC;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 2, 3, c.V0, valueB, valueC);
                                }
                                valueD = c.A1;
                                valueE = c.V0;
                                c.A2 = valueD - valueE;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(6, 5, 2, c.A2, valueD, valueE);
                                }
                                uint local_temp_4 = c.V1;
                                c.V0 = (uint) ((int) c.V1 >> 31);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(2, 3, 31, c.V0, local_temp_4);
                                }
                                // The kind is reloaded here, between the multiply and the read of
                                // HI. Nothing in between touches HI or LO, so HI still holds the
                                // V1 product.
                                c.A0 = (uint) (short) psMem.ReadU16(c.S2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(4, c.S2, c.A0);
                                }
                                c.T0 = c.HI;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mfhi(8, c.T0, c.HI);
                                }
                                valueA = c.T0;
                                valueB = c.V0;
                                // A1 = V1 / 3, and after the subtraction below A1 = V1 mod 3. So
                                // A2 steps 0, 1, 2 every 4 counts and A1 every 12. For 50: V1 = 4,
                                // giving A1 = 4 − 3 = 1. For 100: V1 = 8, giving A1 = 8 − 6 = 2.
                                c.A1 = valueA - valueB;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(5, 8, 2, c.A1, valueA, valueB);
                                }
                                valueC = c.A1;
                                c.V0 = c.A1 << 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 5, 1, c.V0, valueC);
                                }
                                valueD = c.V0;
                                valueE = c.A1;
                                c.V0 = valueD + valueE;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 2, 5, c.V0, valueD, valueE);
                                }
                                address = c.V1;
                                uint local_temp_5 = c.V0;
                                c.A1 = address - local_temp_5;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(5, 3, 2, c.A1, address, local_temp_5);
                                }
                                uint local_temp_6 = c.A0;
                                // The kind test is unsigned. Kinds 0..13 index the size table; 14
                                // and up, and any negative kind (seen as a large unsigned value),
                                // skip the size step. For those, x, y, w and h at SP+20..26 are
                                // not written for this record.
                                c.V0 = (uint) (c.A0 < 14u ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sltiu(2, 4, 14, c.V0, local_temp_6);
                                }
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 2148532224u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 2148532224u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    // The size table starts 220 bytes past the upper-half constant
                                    // and holds one 4-byte code address per kind. For example,
                                    // kind 5 reads the word at base + 220 + 20 = base + 240.
                                    valueB = c.V0;
                                    c.V0 = c.V0 + 220u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 2, 220, c.V0, valueB);
                                    }
                                    valueC = c.A0;
                                    c.V1 = c.A0 << 2;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(3, 4, 2, c.V1, valueC);
                                    }
                                    valueD = c.V1;
                                    valueE = c.V0;
                                    c.V1 = valueD + valueE;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(3, 3, 2, c.V1, valueD, valueE);
                                    }
                                    c.V0 = psMem.ReadU32(c.V1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.V1, c.V0);
                                    }
                                    // Each known table value maps to one label below, and the
                                    // nested ifs are a binary search over those fixed values.
                                    // Values that map to M20–M27 jump straight to the
                                    // texture-coordinate step. That skips the size writes, the
                                    // mirror flag, the cy store and the second table.
                                    switchTemp = c.V0;
                                    if (switchTemp <= 2148542464u)
                                    {
                                        if (switchTemp <= 2148542348u)
                                        {
                                            if (switchTemp <= 2148542284u)
                                            {
                                                if (switchTemp == 2148542268u)
                                                {
                                                    goto M1;
                                                }
                                                if (switchTemp == 2148542284u)
                                                {
                                                    goto M2;
                                                }
                                            }
                                            else
                                            {
                                                if (switchTemp == 2148542308u)
                                                {
                                                    goto M3;
                                                }
                                                if (switchTemp == 2148542324u)
                                                {
                                                    goto M4;
                                                }
                                                if (switchTemp == 2148542348u)
                                                {
                                                    goto M5;
                                                }
                                            }
                                        }
                                        else if (switchTemp <= 2148542400u)
                                        {
                                            if (switchTemp == 2148542380u)
                                            {
                                                goto M8;
                                            }
                                            if (switchTemp == 2148542400u)
                                            {
                                                goto M9;
                                            }
                                        }
                                        else
                                        {
                                            if (switchTemp == 2148542424u)
                                            {
                                                goto M10;
                                            }
                                            if (switchTemp == 2148542444u)
                                            {
                                                goto M11;
                                            }
                                            if (switchTemp == 2148542464u)
                                            {
                                                goto M12;
                                            }
                                        }
                                    }
                                    else if (switchTemp <= 2148542680u)
                                    {
                                        if (switchTemp <= 2148542512u)
                                        {
                                            if (switchTemp == 2148542484u)
                                            {
                                                goto M13;
                                            }
                                            if (switchTemp == 2148542512u)
                                            {
                                                goto M16;
                                            }
                                        }
                                        else
                                        {
                                            if (switchTemp == 2148542636u)
                                            {
                                                goto M20;
                                            }
                                            if (switchTemp == 2148542656u)
                                            {
                                                goto M21;
                                            }
                                            if (switchTemp == 2148542680u)
                                            {
                                                goto M22;
                                            }
                                        }
                                    }
                                    else if (switchTemp <= 2148542720u)
                                    {
                                        if (switchTemp == 2148542700u)
                                        {
                                            goto M23;
                                        }
                                        if (switchTemp == 2148542720u)
                                        {
                                            goto M24;
                                        }
                                    }
                                    else
                                    {
                                        if (switchTemp == 2148542736u)
                                        {
                                            goto M25;
                                        }
                                        if (switchTemp == 2148542756u)
                                        {
                                            goto M26;
                                        }
                                        if (switchTemp == 2148542776u)
                                        {
                                            goto M27;
                                        }
                                    }
                                    // Any other table value is passed to Dispatcher.Call with the
                                    // context and memory, and this method returns as soon as that
                                    // call comes back.
                                    Dispatcher.Call(c, m, c.V0);
                                    return;
                                    // 32 wide by 32 high at (x, y). Width comes from S3 here,
                                    // height from S3 at M14, and x and y are stored from V0 and V1
                                    // at M15. Each output word contributes only its low halfword;
                                    // x and y are already known to lie in −16..256, so the 16-bit
                                    // fields hold them exactly.
                                    M1:  
                                    c.V0 = psMem.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                                    }
                                    c.V1 = psMem.ReadU16(c.SP + 60u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                                    }
                                    psMem.WriteU16(c.SP + 24u, (ushort) c.S3);
                                    if (!Pgxp.CpuTracking)
                                    {
                                        goto M14;
                                    }
                                    PgxpCpu.Sh(19, c.SP + 24u, c.S3);
                                    goto M14;
                                    // 8 wide by 40 high. x and y are held in V0 and A0, and M7
                                    // stores that register pair.
                                    M2:  
                                    c.V0 = psMem.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                                    }
                                    c.A0 = psMem.ReadU16(c.SP + 60u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(4, c.SP + 60u, c.A0);
                                    }
                                    c.V1 = 40u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(3, c.V1);
                                    }
                                    psMem.WriteU16(c.SP + 24u, (ushort) c.S0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                                    }
                                    psMem.WriteU16(c.SP + 26u, (ushort) c.V1);
                                    if (!Pgxp.CpuTracking)
                                    {
                                        goto M7;
                                    }
                                    PgxpCpu.Sh(3, c.SP + 26u, c.V1);
                                    goto M7;
                                    // 40 wide by 8 high. It shares M6, which stores V1 as the
                                    // width and S0 as the height.
                                    M3:  
                                    c.V0 = psMem.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                                    }
                                    c.A0 = psMem.ReadU16(c.SP + 60u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(4, c.SP + 60u, c.A0);
                                    }
                                    c.V1 = 40u;
                                    if (!Pgxp.CpuTracking)
                                    {
                                        goto M6;
                                    }
                                    PgxpCpu.Const(3, c.V1);
                                    goto M6;
                                    // 8 wide by 24 high, with x and y stored from V0 and A0 at M7.
                                    M4:  
                                    c.V0 = psMem.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                                    }
                                    c.A0 = psMem.ReadU16(c.SP + 60u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(4, c.SP + 60u, c.A0);
                                    }
                                    c.V1 = 24u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(3, c.V1);
                                    }
                                    psMem.WriteU16(c.SP + 24u, (ushort) c.S0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                                    }
                                    psMem.WriteU16(c.SP + 26u, (ushort) c.V1);
                                    if (!Pgxp.CpuTracking)
                                    {
                                        goto M7;
                                    }
                                    PgxpCpu.Sh(3, c.SP + 26u, c.V1);
                                    goto M7;
                                    // 24 wide by 8 high through M6, the same path that M3 uses
                                    // with 40.
                                    M5:  
                                    c.V0 = psMem.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                                    }
                                    c.A0 = psMem.ReadU16(c.SP + 60u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(4, c.SP + 60u, c.A0);
                                    }
                                    c.V1 = 24u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(3, c.V1);
                                    }
                                    // Shared by M3 and M5: V1 (40 or 24) is the width at SP+24 and
                                    // S0 = 8 the height at SP+26.
                                    M6:  
                                    psMem.WriteU16(c.SP + 24u, (ushort) c.V1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(3, c.SP + 24u, c.V1);
                                    }
                                    psMem.WriteU16(c.SP + 26u, (ushort) c.S0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                                    }
                                    // Stores x from V0 and y from A0, the register pair loaded by
                                    // M2–M5, then joins the common path at M19.
                                    M7:  
                                    psMem.WriteU16(c.SP + 20u, (ushort) c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                                    }
                                    psMem.WriteU16(c.SP + 22u, (ushort) c.A0);
                                    if (!Pgxp.CpuTracking)
                                    {
                                        goto M19;
                                    }
                                    PgxpCpu.Sh(4, c.SP + 22u, c.A0);
                                    goto M19;
                                    // 8 wide by 16 high at (x, y), with S4 = 16 as the height. M15
                                    // stores x from V0 and y from V1.
                                    M8:  
                                    c.V0 = psMem.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                                    }
                                    c.V1 = psMem.ReadU16(c.SP + 60u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                                    }
                                    psMem.WriteU16(c.SP + 24u, (ushort) c.S0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                                    }
                                    psMem.WriteU16(c.SP + 26u, (ushort) c.S4);
                                    if (!Pgxp.CpuTracking)
                                    {
                                        goto M15;
                                    }
                                    PgxpCpu.Sh(20, c.SP + 26u, c.S4);
                                    goto M15;
                                    // 8 wide by 32 high, drawn 8 pixels lower. x and y are loaded
                                    // into V1 and V0 to suit M18, and y gets +8, so y = 100 puts
                                    // 108 in the y field.
                                    M9:  
                                    c.V1 = psMem.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                                    }
                                    c.V0 = psMem.ReadU16(c.SP + 60u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.SP + 60u, c.V0);
                                    }
                                    psMem.WriteU16(c.SP + 24u, (ushort) c.S0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                                    }
                                    psMem.WriteU16(c.SP + 26u, (ushort) c.S3);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(19, c.SP + 26u, c.S3);
                                    }
                                    valueB = c.V0;
                                    c.V0 = c.V0 + 8u;
                                    if (!Pgxp.CpuTracking)
                                    {
                                        goto M18;
                                    }
                                    PgxpCpu.Addi(2, 2, 8, c.V0, valueB);
                                    goto M18;
                                    // 8 wide by 8 high at (x, y), using S0 for both fields.
                                    M10:  
                                    c.V0 = psMem.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                                    }
                                    c.V1 = psMem.ReadU16(c.SP + 60u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                                    }
                                    psMem.WriteU16(c.SP + 24u, (ushort) c.S0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                                    }
                                    psMem.WriteU16(c.SP + 26u, (ushort) c.S0);
                                    if (!Pgxp.CpuTracking)
                                    {
                                        goto M15;
                                    }
                                    PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                                    goto M15;
                                    // 8 wide by 8 high, drawn 16 pixels lower. x goes to V1 and y
                                    // to V0, and M17 adds 16 to y.
                                    M11:  
                                    c.V1 = psMem.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                                    }
                                    c.V0 = psMem.ReadU16(c.SP + 60u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.SP + 60u, c.V0);
                                    }
                                    psMem.WriteU16(c.SP + 24u, (ushort) c.S0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                                    }
                                    psMem.WriteU16(c.SP + 26u, (ushort) c.S0);
                                    if (!Pgxp.CpuTracking)
                                    {
                                        goto M17;
                                    }
                                    PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                                    goto M17;
                                    // 32 wide by 16 high at (x, y): S3 is the width and S4 the
                                    // height.
                                    M12:  
                                    c.V0 = psMem.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                                    }
                                    c.V1 = psMem.ReadU16(c.SP + 60u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                                    }
                                    psMem.WriteU16(c.SP + 24u, (ushort) c.S3);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(19, c.SP + 24u, c.S3);
                                    }
                                    psMem.WriteU16(c.SP + 26u, (ushort) c.S4);
                                    if (!Pgxp.CpuTracking)
                                    {
                                        goto M15;
                                    }
                                    PgxpCpu.Sh(20, c.SP + 26u, c.S4);
                                    goto M15;
                                    // 16 wide from S4. Height 32 and the x, y stores come from M14
                                    // and M15.
                                    M13:  
                                    c.V0 = psMem.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                                    }
                                    c.V1 = psMem.ReadU16(c.SP + 60u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                                    }
                                    psMem.WriteU16(c.SP + 24u, (ushort) c.S4);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(20, c.SP + 24u, c.S4);
                                    }
                                    // Shared store of height 32 from S3, used by M1 and M13.
                                    M14:  
                                    psMem.WriteU16(c.SP + 26u, (ushort) c.S3);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(19, c.SP + 26u, c.S3);
                                    }
                                    // Stores x from V0 and y from V1. Cases that load x into V1
                                    // and y into V0 use M18 instead.
                                    M15:  
                                    psMem.WriteU16(c.SP + 20u, (ushort) c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                                    }
                                    psMem.WriteU16(c.SP + 22u, (ushort) c.V1);
                                    if (!Pgxp.CpuTracking)
                                    {
                                        goto M19;
                                    }
                                    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                                    goto M19;
                                    // 32 wide by 16 high, drawn 16 pixels lower through M17.
                                    M16:  
                                    c.V1 = psMem.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                                    }
                                    c.V0 = psMem.ReadU16(c.SP + 60u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.SP + 60u, c.V0);
                                    }
                                    psMem.WriteU16(c.SP + 24u, (ushort) c.S3);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(19, c.SP + 24u, c.S3);
                                    }
                                    psMem.WriteU16(c.SP + 26u, (ushort) c.S4);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(20, c.SP + 26u, c.S4);
                                    }
                                    // Adds 16 to y, which is held in V0 on the paths from M11 and
                                    // M16.
                                    M17:  
                                    valueD = c.V0;
                                    c.V0 = c.V0 + 16u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 2, 16, c.V0, valueD);
                                    }
                                    // Stores x from V1 and y from V0, the reverse register pairing
                                    // from M15.
                                    M18:  
                                    psMem.WriteU16(c.SP + 20u, (ushort) c.V1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                                    }
                                    psMem.WriteU16(c.SP + 22u, (ushort) c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                                    }
                                }
                                // Offset 2 of the record: when it is nonzero, both frame indices
                                // are mirrored as 2 − index. So 0 and 2 swap and 1 stays; for
                                // example, A2 = 0 with A1 = 1 becomes A2 = 2 with A1 = 1.
                                M19:  
                                c.V0 = (uint) (short) psMem.ReadU16(c.S1 - 2u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(2, c.S1 - 2u, c.V0);
                                }
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 2u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 2u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    valueC = c.V0;
                                    valueB = c.A2;
                                    c.A2 = valueC - valueB;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(6, 2, 6, c.A2, valueC, valueB);
                                    }
                                    valueE = c.V0;
                                    valueD = c.A1;
                                    c.A1 = valueE - valueD;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(5, 2, 5, c.A1, valueE, valueD);
                                    }
                                }
                                // Offset 4 of the record chooses the cy field at SP+34: nonzero
                                // gives 487 and zero gives 486. The 487 written first on the zero
                                // path is replaced at once.
                                c.V0 = (uint) (short) psMem.ReadU16(c.S1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(2, c.S1, c.V0);
                                }
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 487u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 487u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    c.V0 = 486u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                }
                                psMem.WriteU16(c.SP + 34u, (ushort) c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                                }
                                // The kind is read again for the second table, under the same
                                // unsigned 0..13 test. Other kinds go straight to M29 and leave u
                                // and v at SP+30 and SP+31 as they already were.
                                c.V1 = (uint) (short) psMem.ReadU16(c.S2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, c.S2, c.V1);
                                }
                                valueB = c.V1;
                                c.V0 = (uint) (c.V1 < 14u ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sltiu(2, 3, 14, c.V0, valueB);
                                }
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 2148532224u;
                                    if (!Pgxp.CpuTracking)
                                    {
                                        goto M29;
                                    }
                                    PgxpCpu.Lui(2, c.V0);
                                    goto M29;
                                }
                                c.V0 = 2148532224u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                // The texture table starts 276 bytes past the same upper-half
                                // constant, 4 bytes per kind. For example, kind 2 reads base + 276
                                // + 8 = base + 284.
                                valueC = c.V0;
                                c.V0 = c.V0 + 276u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, 276, c.V0, valueC);
                                }
                                valueD = c.V1;
                                c.V1 = c.V1 << 2;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(3, 3, 2, c.V1, valueD);
                                }
                                valueE = c.V1;
                                address = c.V0;
                                c.V1 = valueE + address;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(3, 3, 2, c.V1, valueE, address);
                                }
                                c.V0 = psMem.ReadU32(c.V1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.V1, c.V0);
                                }
                                uint local_V0 = c.V0;
                                // Matches the fetched address against the eight texture-coordinate
                                // cases by the same kind of binary search as the first table.
                                if (local_V0 <= 2148542700u)
                                {
                                    if (local_V0 <= 2148542656u)
                                    {
                                        if (local_V0 == 2148542636u)
                                        {
                                            goto M20;
                                        }
                                        if (local_V0 == 2148542656u)
                                        {
                                            goto M21;
                                        }
                                    }
                                    else
                                    {
                                        if (local_V0 == 2148542680u)
                                        {
                                            goto M22;
                                        }
                                        if (local_V0 == 2148542700u)
                                        {
                                            goto M23;
                                        }
                                    }
                                }
                                else if (local_V0 <= 2148542736u)
                                {
                                    if (local_V0 == 2148542720u)
                                    {
                                        goto M24;
                                    }
                                    if (local_V0 == 2148542736u)
                                    {
                                        goto M25;
                                    }
                                }
                                else
                                {
                                    if (local_V0 == 2148542756u)
                                    {
                                        goto M26;
                                    }
                                    if (local_V0 == 2148542776u)
                                    {
                                        goto M27;
                                    }
                                }
                                // A value outside the eight known ones is passed to
                                // Dispatcher.Call, and this method returns as soon as that call
                                // comes back.
                                Dispatcher.Call(c, m, c.V0);
                                return;
                                // u = 80 + 32 × A2, and v = 32 × A1 stored at M28. With A2 = 1 and
                                // A1 = 2 that gives u = 112 and v = 64. Only the low byte of each
                                // is written.
                                M20:  
                                valueE = c.A2;
                                c.V0 = c.A2 << 5;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 6, 5, c.V0, valueE);
                                }
                                valueB = c.V0;
                                c.V0 = c.V0 + 80u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, 80, c.V0, valueB);
                                }
                                psMem.WriteU8(c.SP + 30u, (byte) c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                                }
                                address = c.A1;
                                c.V0 = c.A1 << 5;
                                if (!Pgxp.CpuTracking)
                                {
                                    goto M28;
                                }
                                PgxpCpu.Sll(2, 5, 5, c.V0, address);
                                goto M28;
                                // Same u as M20, with v = 32 × A1 + 16. A1 = 2 gives v = 80.
                                M21:  
                                address = c.A2;
                                c.V0 = c.A2 << 5;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 6, 5, c.V0, address);
                                }
                                valueC = c.V0;
                                c.V0 = c.V0 + 80u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, 80, c.V0, valueC);
                                }
                                psMem.WriteU8(c.SP + 30u, (byte) c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                                }
                                uint local_a1 = c.A1;
                                c.V0 = c.A1 << 5;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 5, 5, c.V0, local_a1);
                                }
                                uint local_v0 = c.V0;
                                c.V0 = c.V0 + 16u;
                                if (!Pgxp.CpuTracking)
                                {
                                    goto M28;
                                }
                                PgxpCpu.Addi(2, 2, 16, c.V0, local_v0);
                                goto M28;
                                // u = 8 × A2 − 40 stored as a byte, so A2 = 0, 1, 2 gives 216,
                                // 224, 232 (that is, −40, −32, −24 mod 256). v is 0, and this case
                                // goes straight to M29.
                                M22:  
                                local_v0 = c.A2;
                                c.V0 = c.A2 << 3;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 6, 3, c.V0, local_v0);
                                }
                                uint local_V0_2 = c.V0;
                                c.V0 = c.V0 - 40u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, -40, c.V0, local_V0_2);
                                }
                                psMem.WriteU8(c.SP + 30u, (byte) c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                                }
                                psMem.WriteU8(c.SP + 31u, (byte) 0);
                                if (!Pgxp.CpuTracking)
                                {
                                    goto M29;
                                }
                                PgxpCpu.InvalidateMem(c.SP + 31u, 0u);
                                goto M29;
                                // Same u formula as M22, with v = S0 = 8. It also skips M28 and
                                // goes straight to M29.
                                M23:  
                                local_v0 = c.A2;
                                c.V0 = c.A2 << 3;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 6, 3, c.V0, local_v0);
                                }
                                local_V0_2 = c.V0;
                                c.V0 = c.V0 - 40u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, -40, c.V0, local_V0_2);
                                }
                                psMem.WriteU8(c.SP + 30u, (byte) c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                                }
                                psMem.WriteU8(c.SP + 31u, (byte) c.S0);
                                if (!Pgxp.CpuTracking)
                                {
                                    goto M29;
                                }
                                PgxpCpu.InvalidateMem(c.SP + 31u, c.S0);
                                goto M29;
                                // Fixed u = 176, with v = 8 × A2 stored at M28. A2 = 2 gives v =
                                // 16.
                                M24:  
                                c.V0 = 176u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                psMem.WriteU8(c.SP + 30u, (byte) c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                                }
                                local_v0 = c.A2;
                                c.V0 = c.A2 << 3;
                                if (!Pgxp.CpuTracking)
                                {
                                    goto M28;
                                }
                                PgxpCpu.Sll(2, 6, 3, c.V0, local_v0);
                                goto M28;
                                // u = 8 × A2 − 40 as in M22, with a fixed v of 48 stored at M28.
                                M25:  
                                local_v0 = c.A2;
                                c.V0 = c.A2 << 3;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 6, 3, c.V0, local_v0);
                                }
                                local_V0_2 = c.V0;
                                c.V0 = c.V0 - 40u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, -40, c.V0, local_V0_2);
                                }
                                psMem.WriteU8(c.SP + 30u, (byte) c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                                }
                                c.V0 = 48u;
                                if (!Pgxp.CpuTracking)
                                {
                                    goto M28;
                                }
                                PgxpCpu.Const(2, c.V0);
                                goto M28;
                                // u = 8 × A2 − 40 as in M22, with a fixed v of 64 stored at M28.
                                M26:  
                                local_v0 = c.A2;
                                c.V0 = c.A2 << 3;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 6, 3, c.V0, local_v0);
                                }
                                local_V0_2 = c.V0;
                                c.V0 = c.V0 - 40u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, -40, c.V0, local_V0_2);
                                }
                                psMem.WriteU8(c.SP + 30u, (byte) c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                                }
                                c.V0 = 64u;
                                if (!Pgxp.CpuTracking)
                                {
                                    goto M28;
                                }
                                PgxpCpu.Const(2, c.V0);
                                goto M28;
                                // Fixed u = 192, with v = 8 × A2 + 48. A2 = 0, 1, 2 gives v = 48,
                                // 56, 64.
                                M27:  
                                c.V0 = 192u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                psMem.WriteU8(c.SP + 30u, (byte) c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                                }
                                local_v0 = c.A2;
                                c.V0 = c.A2 << 3;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 6, 3, c.V0, local_v0);
                                }
                                uint local_v0_2 = c.V0;
                                c.V0 = c.V0 + 48u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, 48, c.V0, local_v0_2);
                                }
                                // Shared store of the v byte at SP+31 from V0, used by M20, M21
                                // and M24–M27.
                                M28:  
                                psMem.WriteU8(c.SP + 31u, (byte) c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                                }
                                // A0 = SP+16 (the sprite block), A1 = S6 (the caller's first
                                // argument) and A2 = 18 are the arguments to GsSortFastSprite. The
                                // block is reused for every record, so any field not written on
                                // this pass keeps its earlier value.
                                M29:  
                                oldSp = c.SP;
                                c.A0 = c.SP + 16u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 29, 16, c.A0, oldSp);
                                }
                                c.A1 = c.S6;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(5, 22, c.A1);
                                }
                                c.A2 = 18u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(6, c.A2);
                                }
                                c.RA = 2148542812u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                            }
                        }
                    }
                }
                // Moves to the next record, 10 bytes on, and stops when its kind is 255. S1
                // advances only when the loop continues, so it stays 4 bytes ahead of S2.
                valueD = c.S2;
                c.S2 = c.S2 + 10u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 18, 10, c.S2, valueD);
                }
                c.V1 = (uint) (short) psMem.ReadU16(c.S2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S2, c.V1);
                }
                c.V0 = 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 == c.V0)
                {
                    break;
                }
                valueE = c.S1;
                c.S1 = c.S1 + 10u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 17, 10, c.S1, valueE);
                }
            }
            // S1 is advanced once more after the loop exits. The saved S1 is reloaded right after,
            // so this value is not used.
            valueC = c.S1;
            c.S1 = c.S1 + 10u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 17, 10, c.S1, valueC);
            }
        }
        // The normal exit restores RA and S0–S6 from the frame, then releases the 96 bytes by
        // adding them back to SP.
        c.RA = psMem.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 92u, c.RA);
        }
        c.S6 = psMem.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, c.SP + 88u, c.S6);
        }
        c.S5 = psMem.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 84u, c.S5);
        }
        c.S4 = psMem.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 80u, c.S4);
        }
        c.S3 = psMem.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 76u, c.S3);
        }
        c.S2 = psMem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 72u, c.S2);
        }
        c.S1 = psMem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        }
        c.S0 = psMem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        }
        address = c.SP;
        c.SP = c.SP + 96u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 96, c.SP, address);
        }
    }
}
