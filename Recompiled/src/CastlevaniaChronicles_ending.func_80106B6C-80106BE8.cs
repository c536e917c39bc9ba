/*
 * Steps and draws a small animated, blinking sprite for a record whose address arrives in A1,
 * running guest MIPS code against the CPU context and memory, with optional PGXP register tracking
 * after each step. Each call decrements a countdown at offset 28. When the countdown runs out, it
 * reloads from offset 24 and steps a frame byte at offset 1 through 0..5. A 16-bit lifetime at
 * offset 4 is then decremented: at zero, byte 0 of the record is set to 255; while it runs, a
 * sprite is built on the stack and passed to GsSortFlipSprite only on odd remaining counts. The
 * second method enters the drawing half directly and relies on the stack frame and registers the
 * first one sets up.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;
public static partial class CastlevaniaChronicles_ending
{
    // .globl func_80106B6C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106B6C(CpuContext c, IMemory m)
    {
        // On entry A0 is passed on unchanged as GsSortFlipSprite's second argument (the ordering
        // table) and A1 points to the record. A0 is parked in T1 because A0 is later reused for
        // the sprite pointer.
        PSMemory e = (PSMemory) m;
        uint cSP = c.SP;
        // The 64-byte frame holds the GsSPRITE handed to the library at SP+16..SP+43 and the saved
        // return address at SP+56.
        c.SP = c.SP - 64;
        if (CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-64)), c.SP, cSP); }
        c.T1 = c.A0;
        if (CpuTracking) { PgxpCpu.Move(9, 4, c.T1); }
        c.A2 = c.A1;
        if (CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
        e.WriteU32(c.SP + 56, c.RA);
        if (CpuTracking) { PgxpCpu.Sw(31, c.SP + 56, c.RA); }
        c.V0 = e.ReadU32(c.A2 + 28);
        if (CpuTracking) { PgxpCpu.Lw(2, c.A2 + 28, c.V0); }
        // T0 is byte 0 of the record; it is later compared with 64 and copied into the sprite's v
        // coordinate.
        c.T0 = e.ReadU8(c.A2 + 0);
        if (CpuTracking) { PgxpCpu.Invalidate(8); }
        uint cV0 = c.V0;
        c.V0 = c.V0 - 1;
        if (CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, cV0); }
        // A nonzero result only stores the decremented countdown, so the frame advances solely
        // when it reaches zero. Example: countdown 3 is stored as 2 and the frame is unchanged.
        if (c.V0 != 0) goto L_StoreCounter;

        e.WriteU32(c.A2 + 28, c.V0);
        if (CpuTracking) { PgxpCpu.Sw(2, c.A2 + 28, c.V0); }
        c.V0 = e.ReadU8(c.A2 + 1);
        if (CpuTracking) { PgxpCpu.Invalidate(2); }
        // V1 is the reload period; both paths below write it back to offset 28, so the countdown
        // restarts at that value.
        c.V1 = e.ReadU32(c.A2 + 24);
        if (CpuTracking) { PgxpCpu.Lw(3, c.A2 + 24, c.V1); }
        uint cV02 = c.V0;
        c.V0 = c.V0 + 1;
        if (CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, cV02); }
        e.WriteU8(c.A2 + 1, (byte) c.V0);
        if (CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 1, c.V0); }
        uint cV03 = c.V0;
        c.V0 = c.V0 & 255;
        if (CpuTracking) { PgxpCpu.Andi(2, 2, 255, c.V0, cV03); }
        uint cV04 = c.V0;
        c.V0 = c.V0 < 6 ? 1u : 0;
        if (CpuTracking) { PgxpCpu.Sltiu(2, 2, 6, c.V0, cV04); }
        // The frame byte wraps: new values 1..5 are kept and 6 resets to 0, so frames cycle 0..5.
        // Example: frame 5 becomes 6, fails the < 6 test and is stored as 0.
        if (c.V0 != 0) goto L_80106BF4;

        e.WriteU32(c.A2 + 28, c.V1);
        if (CpuTracking) { PgxpCpu.Sw(3, c.A2 + 28, c.V1); }
        e.WriteU8(c.A2 + 1, 0);
        if (CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 1, 0); }
        goto L_80106C04;
    // 80106BF4
    L_80106BF4:
        e.WriteU32(c.A2 + 28, c.V1);
        if (CpuTracking) { PgxpCpu.Sw(3, c.A2 + 28, c.V1); }
        goto L_80106C04;
    L_StoreCounter:
        e.WriteU32(c.A2 + 28, c.V0);
        if (CpuTracking) { PgxpCpu.Sw(2, c.A2 + 28, c.V0); }
    // 80106C04
    L_80106C04:
        c.V0 = unchecked((uint)(short) e.ReadU16(c.A2 + 4));
        if (CpuTracking) { PgxpCpu.Lh(2, c.A2 + 4, c.V0); }
        c.V1 = e.ReadU16(c.A2 + 4);
        if (CpuTracking) { PgxpCpu.Lh(3, c.A2 + 4, c.V1); }
        // For a lifetime of zero or below, the decrement below is never stored, so the call writes
        // nothing more, draws nothing and just returns.
        if ((int) c.V0 > (int) 0) goto L_80106C34;

        uint cV1 = c.V1;
        c.V1 = c.V1 - 1;
        if (CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, cV1); }
        goto L_8010701C;
    L_80106C34:
        uint cV12 = c.V1;
        c.V1 = c.V1 - 1;
        if (CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, cV12); }
        uint cV13 = c.V1;
        c.V0 = c.V1 << 16;
        if (CpuTracking) { PgxpCpu.Sll(2, 3, 16, c.V0, cV13); }
        // Shifting left 16 tests only the low 16 bits of the new value, that is, whether the
        // lifetime has just reached zero. Example: stored 1 becomes 0, which is written back, byte
        // 0 is set to 255 and nothing is drawn.
        if (c.V0 == 0) goto L_80106C80;

        e.WriteU16(c.A2 + 4, (ushort) (c.V1));
        if (CpuTracking) { PgxpCpu.Sh(3, c.A2 + 4, c.V1); }
        goto L_80106CA4;
    // 80106C80
    L_80106C80:
        e.WriteU16(c.A2 + 4, (ushort) (c.V1));
        if (CpuTracking) { PgxpCpu.Sh(3, c.A2 + 4, c.V1); }
        c.V0 = 255;
        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // After this, later calls find the lifetime at 0 and leave at the first test.
        e.WriteU8(c.A2 + 0, (byte) c.V0);
        if (CpuTracking) { PgxpCpu.InvalidateMem(c.A2, c.V0); }
        goto L_8010701C;
    L_80106CA4:
        uint cV14 = c.V1;
        c.V0 = c.V1 & 1;
        if (CpuTracking) { PgxpCpu.Andi(2, 3, 1, c.V0, cV14); }
        // Drawing happens only when the remaining lifetime is odd. Example: 9 to 8 skips, 8 to 7
        // draws, so the sprite appears on every other call.
        if (c.V0 != 0) goto L_80106CD0;

        c.V0 = 7;
        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        goto L_8010701C;
    L_80106CD0:
        c.V0 = 7;
        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Offsets 8 and 12 hold x and y with 8 fraction bits; the arithmetic shifts below keep the
        // sign. Example: 0x6400 becomes 100.
        c.A0 = e.ReadU32(c.A2 + 8);
        if (CpuTracking) { PgxpCpu.Lw(4, c.A2 + 8, c.A0); }
        c.A1 = e.ReadU32(c.A2 + 12);
        if (CpuTracking) { PgxpCpu.Lw(5, c.A2 + 12, c.A1); }
        c.V1 = e.ReadU8(c.A2 + 2);
        if (CpuTracking) { PgxpCpu.Invalidate(3); }
        c.A3 = 976;
        if (CpuTracking) { PgxpCpu.Const(7, c.A3); }
        e.WriteU16(c.SP + 28, (ushort) (c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 28, c.V0); }
        c.V0 = 2;
        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 34, (ushort) (c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
        c.V0 = 64;
        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 42, (ushort) 0);
        if (CpuTracking) { PgxpCpu.Sh(0, c.SP + 42, 0); }
        e.WriteU16(c.SP + 40, (ushort) 0);
        if (CpuTracking) { PgxpCpu.Sh(0, c.SP + 40, 0); }
        e.WriteU16(c.SP + 32, (ushort) (c.A3));
        if (CpuTracking) { PgxpCpu.Sh(7, c.SP + 32, c.A3); }
        uint cV15 = c.V1;
        // The attribute word is the byte at offset 2 shifted left by 23, with bit 6 set.
        c.V1 = c.V1 << 23;
        if (CpuTracking) { PgxpCpu.Sll(3, 3, 23, c.V1, cV15); }
        uint cV16 = c.V1;
        c.V1 = c.V1 | 64;
        if (CpuTracking) { PgxpCpu.Ori(3, 3, 64, c.V1, cV16); }
        uint cA0 = c.A0;
        c.A0 = (uint) ((int) c.A0 >> 8);
        if (CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, cA0); }
        uint cA1 = c.A1;
        c.A1 = (uint) ((int) c.A1 >> 8);
        if (CpuTracking) { PgxpCpu.Sra(5, 5, 8, c.A1, cA1); }
        // When byte 0 of the record equals 64, clut y becomes 1 instead of 2.
        if (c.T0 == c.V0) goto L_80106E00;

        e.WriteU32(c.SP + 16, c.V1);
        if (CpuTracking) { PgxpCpu.Sw(3, c.SP + 16, c.V1); }
        goto L_80106E10;
    L_80106E00:
        e.WriteU32(c.SP + 16, c.V1);
        if (CpuTracking) { PgxpCpu.Sw(3, c.SP + 16, c.V1); }
        c.V0 = 1;
        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 34, (ushort) (c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
    L_80106E10:
        c.V1 = e.ReadU8(c.A2 + 1);
        if (CpuTracking) { PgxpCpu.Invalidate(3); }
        uint cA02 = c.A0;
        // Subtracting 8 from each coordinate turns the centre into the top-left corner of the 16
        // by 16 sprite. Example: centre 100 gives 92.
        c.V0 = c.A0 - 8;
        if (CpuTracking) { PgxpCpu.Addi(2, 4, unchecked((short)(-8)), c.V0, cA02); }
        e.WriteU16(c.SP + 20, (ushort) (c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
        uint cA12 = c.A1;
        c.V0 = c.A1 - 8;
        if (CpuTracking) { PgxpCpu.Addi(2, 5, unchecked((short)(-8)), c.V0, cA12); }
        e.WriteU16(c.SP + 22, (ushort) (c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
        c.V0 = 16;
        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        uint cSP2 = c.SP;
        c.A0 = c.SP + 16;
        if (CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, cSP2); }
        c.A1 = c.T1;
        if (CpuTracking) { PgxpCpu.Move(5, 9, c.A1); }
        // The third argument, 9, is the ordering-table priority.
        c.A2 = 9;
        if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
        e.WriteU8(c.SP + 31, (byte) c.T0);
        if (CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.T0); }
        e.WriteU16(c.SP + 24, (ushort) (c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
        e.WriteU16(c.SP + 26, (ushort) (c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
        uint cV17 = c.V1;
        // u is frame × 16, selecting the frame's column in the texture page: frames 0..5 give u =
        // 0..80.
        c.V1 = c.V1 << 4;
        if (CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, cV17); }
        e.WriteU8(c.SP + 30, (byte) c.V1);
        if (CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V1); }
        // RA gets the guest return address as the call instruction would set it; the caller's own
        // return address is reloaded from SP+56 afterwards.
        c.RA = 0x80106c70;
        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
    // 8010701C
    L_8010701C:
        c.RA = e.ReadU32(c.SP + 56);
        if (CpuTracking) { PgxpCpu.Lw(31, c.SP + 56, c.RA); }
        uint cSP3 = c.SP;
        c.SP = c.SP + 64;
        if (CpuTracking) { PgxpCpu.Addi(29, 29, 64, c.SP, cSP3); }
        return;
    }

    /// <summary>
    /// Runs the drawing half with no prologue of its own. The caller must already have lowered SP
    /// by 64 and saved RA at SP+56. It must also have set A2 to the record, T0 to its byte 0, T1 to
    /// the ordering table and V0 to the tpage value stored at SP+28. The method ends by popping
    /// that frame and returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106BE8_ending(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory) m;
        c.A0 = e.ReadU32(c.A2 + 8);
        if (CpuTracking) { PgxpCpu.Lw(4, c.A2 + 8, c.A0); }
        c.A1 = e.ReadU32(c.A2 + 12);
        if (CpuTracking) { PgxpCpu.Lw(5, c.A2 + 12, c.A1); }
        c.V1 = e.ReadU8(c.A2 + 2);
        if (CpuTracking) { PgxpCpu.Invalidate(3); }
        c.A3 = 976;
        if (CpuTracking) { PgxpCpu.Const(7, c.A3); }
        e.WriteU16(c.SP + 28, (ushort) (c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 28, c.V0); }
        c.V0 = 2;
        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 34, (ushort) (c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
        c.V0 = 64;
        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 42, (ushort) 0);
        if (CpuTracking) { PgxpCpu.Sh(0, c.SP + 42, 0); }
        e.WriteU16(c.SP + 40, (ushort) 0);
        if (CpuTracking) { PgxpCpu.Sh(0, c.SP + 40, 0); }
        e.WriteU16(c.SP + 32, (ushort) (c.A3));
        if (CpuTracking) { PgxpCpu.Sh(7, c.SP + 32, c.A3); }
        uint cV1 = c.V1;
        c.V1 = c.V1 << 23;
        if (CpuTracking) { PgxpCpu.Sll(3, 3, 23, c.V1, cV1); }
        uint cV12 = c.V1;
        c.V1 = c.V1 | 64;
        if (CpuTracking) { PgxpCpu.Ori(3, 3, 64, c.V1, cV12); }
        uint cA0 = c.A0;
        c.A0 = (uint) ((int) c.A0 >> 8);
        if (CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, cA0); }
        uint cA1 = c.A1;
        c.A1 = (uint) ((int) c.A1 >> 8);
        if (CpuTracking) { PgxpCpu.Sra(5, 5, 8, c.A1, cA1); }
        // As in the first method, a byte 0 of 64 selects clut y 1.
        if (c.T0 == c.V0) goto L_80106C90;

        e.WriteU32(c.SP + 16, c.V1);
        if (CpuTracking) { PgxpCpu.Sw(3, c.SP + 16, c.V1); }
        goto L_80106CA0;
    L_80106C90:
        e.WriteU32(c.SP + 16, c.V1);
        if (CpuTracking) { PgxpCpu.Sw(3, c.SP + 16, c.V1); }
        c.V0 = 1;
        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 34, (ushort) (c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
    L_80106CA0:
        c.V1 = e.ReadU8(c.A2 + 1);
        if (CpuTracking) { PgxpCpu.Invalidate(3); }
        uint cA02 = c.A0;
        c.V0 = c.A0 - 8;
        if (CpuTracking) { PgxpCpu.Addi(2, 4, unchecked((short)(-8)), c.V0, cA02); }
        e.WriteU16(c.SP + 20, (ushort) (c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
        uint cA12 = c.A1;
        c.V0 = c.A1 - 8;
        if (CpuTracking) { PgxpCpu.Addi(2, 5, unchecked((short)(-8)), c.V0, cA12); }
        e.WriteU16(c.SP + 22, (ushort) (c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
        c.V0 = 16;
        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        uint cSP = c.SP;
        c.A0 = c.SP + 16;
        if (CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, cSP); }
        c.A1 = c.T1;
        if (CpuTracking) { PgxpCpu.Move(5, 9, c.A1); }
        c.A2 = 9;
        if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
        e.WriteU8(c.SP + 31, (byte) c.T0);
        if (CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.T0); }
        e.WriteU16(c.SP + 24, (ushort) (c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
        e.WriteU16(c.SP + 26, (ushort) (c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
        uint cV13 = c.V1;
        c.V1 = c.V1 << 4;
        if (CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, cV13); }
        e.WriteU8(c.SP + 30, (byte) c.V1);
        if (CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V1); }
        c.RA = 0x80106c70;
        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // The epilogue matches the first method's and undoes a frame this method never allocated.
        c.RA = e.ReadU32(c.SP + 56);
        if (CpuTracking) { PgxpCpu.Lw(31, c.SP + 56, c.RA); }
        uint cSP2 = c.SP;
        c.SP = c.SP + 64;
        if (CpuTracking) { PgxpCpu.Addi(29, 29, 64, c.SP, cSP2); }
        return;
    }

}
