/*
 * Two entry points of one routine that computes two byte values from register inputs, writes them
 * into a stack buffer at SP+16, calls GsSortPoly, and then steps three nested counters. The first
 * method runs the arithmetic and the call; the second repeats only the counter step and frame
 * teardown, so execution can also begin at 0x80101BB0, the address put in RA before the call. Each
 * register change is mirrored to PgxpCpu under standard MIPS register numbers (2 is V0, 29 is SP)
 * whenever Pgxp.CpuTracking is on. Loops continue by calling func_801017B0, func_801017A8 or
 * dispatching to 0x801017C4, and the innermost counter is checked first.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {

    /// <summary>
    /// Expects the caller to have reserved a 104-byte frame holding saved registers at
    /// SP+64..SP+100 and to have set S1, S2, S4, S5, S7, FP and A2 beforehand.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101AF8_stage8(CpuContext c, IMemory m) {
        PSMemory ps1Mem = (PSMemory)m;
        ulong product;
        uint prev = c.V1;
        // The 0x0FFFFFFF mask leaves the value unchanged, because a logical right shift of a uint
        // by 4 already clears the top four bits.
        c.V1 = (uint)((uint)c.V1 >> 4 & 268435455);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, prev);
        // The next four steps build 49 times V1 from shifts and adds: 2V1 + V1 = 3V1, times 16 =
        // 48V1, plus V1 = 49V1. For example, V1 = 784 shifts to 49, and V0 becomes 2401.
        c.V0 = (uint)((uint)c.V1 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
        prev = c.V0;
        c.V0 = (uint)((uint)c.V0 + (uint)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        prev = c.V0;
        c.V0 = (uint)((uint)c.V0 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
        prev = c.V0;
        c.V0 = (uint)((uint)c.V0 + (uint)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        prev = c.A0;
        // A0 loses that multiple of 49, and the mask keeps only its low 16 bits.
        c.A0 = (uint)((uint)c.A0 - (uint)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
        prev = c.A0;
        c.A0 = (uint)c.A0 & 65535U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, prev);
        // Only HI, the upper 32 bits of the unsigned 64-bit product, is used. For example, A0 =
        // 100 and S4 = 0x80000000 give HI = 50.
        product = (ulong)c.A0 * (ulong)c.S4;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, c.A0, c.S4, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        // Combines A0 and HI as (HI + ((A0 - HI) >> 1)) >> 2. With A0 = 100 and HI = 50, this is
        // (50 + 25) >> 2 = 18.
        c.V0 = (uint)((uint)c.A0 - (uint)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, c.A0, c.V1);
        prev = c.V0;
        c.V0 = (uint)((uint)c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, prev);
        prev = c.V1;
        c.V1 = (uint)((uint)c.V1 + (uint)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
        prev = c.V1;
        c.V1 = (uint)((uint)c.V1 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, prev);
        // q*8 - q gives 7q, for example 21 when q = 3, and the following lines subtract it from A0
        // and keep 16 bits.
        c.V0 = (uint)((uint)c.V1 << 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
        prev = c.V0;
        c.V0 = (uint)((uint)c.V0 - (uint)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
        prev = c.A0;
        c.A0 = (uint)((uint)c.A0 - (uint)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
        prev = c.A0;
        c.A0 = (uint)c.A0 & 65535U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, prev);
        prev = c.A0;
        // Computes (A0 << 5) + 31, but only the low byte is stored. A0 = 3 stores 127, while A0 =
        // 8 gives 287, which wraps to 31.
        c.A0 = (uint)((uint)c.A0 << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, prev);
        prev = c.A0;
        c.A0 = (uint)((uint)c.A0 + 31U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 31, c.A0, prev);
        ps1Mem.WriteU8((uint)(c.SP + 52U), (byte)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 52U, c.A0);
        // Reads a zero-extended halfword at S1. S1 advances by 4 on every pass that does not leave
        // the routine, so later passes read later 4-byte entries.
        c.V1 = ps1Mem.ReadU16((uint)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
        product = (ulong)c.V1 * (ulong)c.S2;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, c.V1, c.S2, false);
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        // Same pattern as the first value, but the quotient comes from HI of the halfword times
        // S2. The halfword loses 49 times (T0 >> 4) and keeps 16 bits.
        c.A0 = (uint)((uint)c.T0 >> 4 & 268435455);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, c.T0);
        c.V0 = (uint)((uint)c.A0 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
        prev = c.V0;
        c.V0 = (uint)((uint)c.V0 + (uint)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
        prev = c.V0;
        c.V0 = (uint)((uint)c.V0 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
        prev = c.V0;
        c.V0 = (uint)((uint)c.V0 + (uint)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
        prev = c.V1;
        c.V1 = (uint)((uint)c.V1 - (uint)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
        prev = c.V1;
        c.V1 = (uint)c.V1 & 65535U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, prev);
        // Second multiply by S4. The other reads that follow do not touch HI, so HI still holds
        // this product when V0 reads it.
        product = (ulong)c.V1 * (ulong)c.S4;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, c.V1, c.S4, false);
        // SP+104 lies just past this routine's 104-byte frame, so A1 is taken from the caller's
        // stack area.
        c.A1 = ps1Mem.ReadU32((uint)(c.SP + 104U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 104U, c.A1);
        // A0 points to the buffer at SP+16. The bytes stored at SP+52 and SP+53 sit at offsets 36
        // and 37 inside it.
        c.A0 = (uint)(c.SP + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
        prev = c.V1;
        c.V1 = (uint)((uint)c.V1 - (uint)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
        prev = c.V1;
        c.V1 = (uint)((uint)c.V1 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, prev);
        prev = c.V0;
        c.V0 = (uint)((uint)c.V0 + (uint)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        prev = c.V0;
        c.V0 = (uint)((uint)c.V0 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, prev);
        prev = c.V0;
        c.V0 = (uint)c.V0 & 65535U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, prev);
        prev = c.V0;
        c.V0 = (uint)((uint)c.V0 << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
        prev = c.V0;
        // The second byte is ((q & 0xFFFF) << 5) + A2 + 15, truncated to 8 bits. A2 is read here
        // before the next step replaces it with 30.
        c.V0 = (uint)((uint)c.V0 + (uint)c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, prev, c.A2);
        prev = c.V0;
        c.V0 = (uint)((uint)c.V0 + 15U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, prev);
        c.A2 = 30;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, 30U);
        ps1Mem.WriteU8((uint)(c.SP + 53U), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 53U, c.V0);
        // 2148539312 is 0x80101BB0, the address whose code func_80101BB0_stage8 reproduces.
        c.RA = 2148539312U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148539312U);
        CastlevaniaChronicles_main.GsSortPoly(c, m);
        prev = c.S5;
        c.S5 = (uint)((uint)c.S5 + 1U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, prev);
        // The comparison is signed, so an S5 value at or above 0x80000000 counts as negative and
        // also takes this branch.
        c.V0 = (uint)((int)c.S5 < 2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, 2, c.V0, c.S5);
        if (c.V0 != 0) {
            // V0 is set to FP*32 (for example 64 when FP = 2) on both paths, so whichever code
            // runs next sees it.
            c.V0 = (uint)((uint)c.FP << 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, c.FP);
            // Hands control to the code at 0x801017C4 through the dispatcher. This method does
            // nothing further after that call.
            Dispatcher.Call(c, m, 2148538308U);
            return;
        }
        c.V0 = (uint)((uint)c.FP << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, c.FP);
        prev = c.S7;
        // S7 counts up to 48, and S1 moves 4 bytes forward whether or not this loop continues.
        c.S7 = (uint)((uint)c.S7 + 1U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 1, c.S7, prev);
        c.V0 = (uint)((int)c.S7 < 48 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, 48, c.V0, c.S7);
        if (c.V0 != 0) {
            prev = c.S1;
            c.S1 = (uint)((uint)c.S1 + 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
            func_801017B0(c, m);
            return;
        }
        prev = c.S1;
        c.S1 = (uint)((uint)c.S1 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
        prev = c.FP;
        c.FP = (uint)((uint)c.FP + 1U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 1, c.FP, prev);
        // FP is the outermost counter and stops at 3. S7 is cleared on both paths, so each new FP
        // value starts its inner count at 0.
        c.V0 = (uint)((int)c.FP < 3 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, 3, c.V0, c.FP);
        if (c.V0 != 0) {
            c.S7 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, 0U);
            func_801017A8(c, m);
            return;
        }
        c.S7 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, 0U);
        // Reloads RA, FP and S7..S0 from the slots the prologue filled. This must happen before SP
        // moves, because the offsets are relative to the current frame.
        c.RA = ps1Mem.ReadU32((uint)(c.SP + 100U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100U, c.RA);
        c.FP = ps1Mem.ReadU32((uint)(c.SP + 96U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 96U, c.FP);
        c.S7 = ps1Mem.ReadU32((uint)(c.SP + 92U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 92U, c.S7);
        c.S6 = ps1Mem.ReadU32((uint)(c.SP + 88U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 88U, c.S6);
        c.S5 = ps1Mem.ReadU32((uint)(c.SP + 84U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84U, c.S5);
        c.S4 = ps1Mem.ReadU32((uint)(c.SP + 80U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80U, c.S4);
        c.S3 = ps1Mem.ReadU32((uint)(c.SP + 76U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76U, c.S3);
        c.S2 = ps1Mem.ReadU32((uint)(c.SP + 72U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72U, c.S2);
        c.S1 = ps1Mem.ReadU32((uint)(c.SP + 68U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68U, c.S1);
        c.S0 = ps1Mem.ReadU32((uint)(c.SP + 64U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64U, c.S0);
        prev = c.SP;
        // Releases the 104-byte frame. 104 is one past the last saved slot at SP+100.
        c.SP = (uint)(c.SP + 104U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 104, c.SP, prev);
    }

    /// <summary>
    /// Entry for execution that resumes at 0x80101BB0 after GsSortPoly. It performs the same
    /// counter updates and teardown as the end of func_80101AF8_stage8 and depends on the same
    /// registers and frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101BB0_stage8(CpuContext c, IMemory m) {
        PSMemory ps1Mem = (PSMemory)m;
        // S5 is checked first: below 2 it loops back through 0x801017C4, otherwise S7 and then FP
        // advance in turn.
        uint prev = c.S5;
        c.S5 = (uint)((uint)c.S5 + 1U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, prev);
        c.V0 = (uint)((int)c.S5 < 2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, 2, c.V0, c.S5);
        if (c.V0 != 0) {
            c.V0 = (uint)((uint)c.FP << 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, c.FP);
            Dispatcher.Call(c, m, 2148538308U);
            return;
        }
        c.V0 = (uint)((uint)c.FP << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, c.FP);
        prev = c.S7;
        c.S7 = (uint)((uint)c.S7 + 1U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 1, c.S7, prev);
        c.V0 = (uint)((int)c.S7 < 48 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, 48, c.V0, c.S7);
        if (c.V0 != 0) {
            prev = c.S1;
            c.S1 = (uint)((uint)c.S1 + 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
            func_801017B0(c, m);
            return;
        }
        prev = c.S1;
        c.S1 = (uint)((uint)c.S1 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, prev);
        prev = c.FP;
        c.FP = (uint)((uint)c.FP + 1U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 1, c.FP, prev);
        c.V0 = (uint)((int)c.FP < 3 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, 3, c.V0, c.FP);
        if (c.V0 != 0) {
            c.S7 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, 0U);
            func_801017A8(c, m);
            return;
        }
        // Reached only when FP reaches 3 and all three counters are finished, so the saved
        // registers are restored and the frame is released.
        c.S7 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, 0U);
        c.RA = ps1Mem.ReadU32((uint)(c.SP + 100U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100U, c.RA);
        c.FP = ps1Mem.ReadU32((uint)(c.SP + 96U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 96U, c.FP);
        c.S7 = ps1Mem.ReadU32((uint)(c.SP + 92U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 92U, c.S7);
        c.S6 = ps1Mem.ReadU32((uint)(c.SP + 88U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 88U, c.S6);
        c.S5 = ps1Mem.ReadU32((uint)(c.SP + 84U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84U, c.S5);
        c.S4 = ps1Mem.ReadU32((uint)(c.SP + 80U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80U, c.S4);
        c.S3 = ps1Mem.ReadU32((uint)(c.SP + 76U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76U, c.S3);
        c.S2 = ps1Mem.ReadU32((uint)(c.SP + 72U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72U, c.S2);
        c.S1 = ps1Mem.ReadU32((uint)(c.SP + 68U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68U, c.S1);
        c.S0 = ps1Mem.ReadU32((uint)(c.SP + 64U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64U, c.S0);
        prev = c.SP;
        c.SP = (uint)(c.SP + 104U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 104, c.SP, prev);
    }
}
