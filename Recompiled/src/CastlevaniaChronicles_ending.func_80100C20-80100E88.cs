/*
 * Five tail pieces of routines that work on a record addressed by S2 in emulated memory and then
 * tear down a shared 40-byte stack frame, restoring RA and S0–S4 from it. They differ only in what
 * they do before that teardown. One sets several fields and sets bit 7 of the word at offset 172,
 * and another clears that bit along with all higher bits. A third stores the caller's V0 at offset
 * 172, a fourth conditionally marks a 48-byte table entry and dispatches a call with S2 as
 * argument, and the last sets A0 to 1. When CpuTracking is on, every register and memory effect is
 * also reported to the PGXP tracker, which receives MIPS register numbers and the operand values
 * from before each update.
 */
namespace Recompiled {
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using Context = RecompOne.Runtime.Context.CpuContext;
using Memory = RecompOne.Runtime.Memory.IMemory;
public static partial class CastlevaniaChronicles_ending {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80100C20_ending(Context c, Memory m) {
        // The cast gives sized reads and writes; if m is not a PSMemory, the cast throws
        // InvalidCastException.
        var e = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 48;
        // Tracking calls use MIPS register numbers: 2 is V0, 3 is V1, 4 is A0, 5 is A1, 16–20 are
        // S0–S4, 29 is SP and 31 is RA.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // This is a 16-bit store, so only the low half of V0 is written; all field offsets here
        // are relative to the record pointer in S2.
        e.WriteU16(c.S2 + 86, (ushort)(c.V0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S2 + 86, c.V0);
        // Stands for register 0, which always reads as zero, as the source operand the Ori
        // tracking call records.
        uint dbg_main_85 = 0;
        c.V0 = 41984;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 41984, c.V0, dbg_main_85);
        e.WriteU32(c.S2 + 148, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 148, c.V0);
        // Read-modify-write of the word at offset 172: it is loaded here, unrelated fields are
        // stored in between, and the updated value is written back below; none of the intervening
        // stores touch offset 172.
        c.V0 = e.ReadU32(c.S2 + 172u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 172, c.V0);
        c.V1 = 28160;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        e.WriteU32(c.S2 + 132, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S2 + 132, 0);
        e.WriteU16(c.S2 + 84, (ushort)(0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S2 + 84, 0);
        e.WriteU32(c.S2 + 156, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S2 + 156, c.V1);
        // The value is captured before the OR so the tracker sees the operand as it was before the
        // update.
        uint dbg_main_86 = c.V0;
        // Sets bit 7 and leaves every other bit alone; for example 0x05 becomes 0x85, and a word
        // that already has bit 7 set is unchanged.
        c.V0 = c.V0 | 128;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 128, c.V0, dbg_main_86);
        e.WriteU32(c.S2 + 172, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 172, c.V0);
        // Epilogue: reloads RA and S4 down to S0 from their slots at SP+36 down to SP+16. Every
        // record write above must come before S2 is reloaded from SP+24, because after that S2 no
        // longer addresses the record.
        c.RA = e.ReadU32(c.SP + 36u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S4 = e.ReadU32(c.SP + 32u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = e.ReadU32(c.SP + 28u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = e.ReadU32(c.SP + 24u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = e.ReadU32(c.SP + 20u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = e.ReadU32(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint dbg_main_87 = c.SP;
        // The 40-byte frame is popped only after all the loads, since their offsets are relative
        // to the SP of that frame.
        c.SP = c.SP + 40u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 40, c.SP, dbg_main_87);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80100C78_ending(Context c, Memory m) {
        var e = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // Byte stores are reported to the tracker through InvalidateMem rather than as a Sh or Sw
        // store event.
        e.WriteU8(c.S2 + 5, (byte)(c.V0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S2 + 5, c.V0);
        c.V0 = e.ReadU32(c.S2 + 172u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 172, c.V0);
        c.V1 = 288;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        e.WriteU32(c.S2 + 100, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S2 + 100, c.V1);
        uint dbg_main_88 = c.V0;
        // Masking with 127 keeps only bits 0–6, so this clears bit 7 (the bit func_80100C20_ending
        // sets) and every higher bit too; for example 0x1FF becomes 0x7F.
        c.V0 = c.V0 & 127;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 127, c.V0, dbg_main_88);
        e.WriteU32(c.S2 + 172, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 172, c.V0);
        c.RA = e.ReadU32(c.SP + 36u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S4 = e.ReadU32(c.SP + 32u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = e.ReadU32(c.SP + 28u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = e.ReadU32(c.SP + 24u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = e.ReadU32(c.SP + 20u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = e.ReadU32(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint dbg_main_89 = c.SP;
        c.SP = c.SP + 40u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 40, c.SP, dbg_main_89);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80100C90_ending(Context c, Memory m) {
        var e = (RecompOne.Runtime.Memory.PSMemory)m;
        // Stores whatever V0 the caller left and computes nothing itself, so V0 must already hold
        // the final value for offset 172.
        e.WriteU32(c.S2 + 172, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 172, c.V0);
        c.RA = e.ReadU32(c.SP + 36u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S4 = e.ReadU32(c.SP + 32u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = e.ReadU32(c.SP + 28u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = e.ReadU32(c.SP + 24u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = e.ReadU32(c.SP + 20u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = e.ReadU32(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint dbg_main_90 = c.SP;
        c.SP = c.SP + 40u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 40, c.SP, dbg_main_90);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80100D18_ending(Context c, Memory m) {
        var e = (RecompOne.Runtime.Memory.PSMemory)m;
        // When A1 equals the incoming V0, no table write or call happens; the routine only loads
        // V0 and returns.
        if (c.A1 == c.V0) {
            // In the equal case V0 is left holding 2148597760 for whatever runs next.
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint dbg_main_91 = c.V0;
            // The table starts at 2148597760 + 11200.
            c.V0 = c.V0 + 11200;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 11200, c.V0, dbg_main_91);
            uint dbg_main_92 = c.A1;
            // The shift, add and shift compute A1*48 without a multiply: A1<<1 gives 2*A1, adding
            // A1 gives 3*A1, and <<4 gives 48*A1. For A1 = 2 the steps give 4, 6 and then 96, so
            // the byte lands at table start + 96. Entries are therefore 48 bytes apart, and the
            // uint arithmetic wraps for very large A1.
            c.V1 = c.A1 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 5, 1, c.V1, dbg_main_92);
            uint dbg_main_93 = c.V1;
            uint dbg_main_94 = c.A1;
            c.V1 = dbg_main_93 + dbg_main_94;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 5, c.V1, dbg_main_93, dbg_main_94);
            uint dbg_main_95 = c.V1;
            c.V1 = c.V1 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 4, c.V1, dbg_main_95);
            uint dbg_main_96 = c.V1;
            uint dbg_main_97 = c.V0;
            c.V1 = dbg_main_96 + dbg_main_97;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, dbg_main_96, dbg_main_97);
            c.V0 = 80;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // Writes 80 into the first byte of entry A1.
            e.WriteU8(c.V1, (byte)(c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);
            // The record pointer is passed as the first argument, which has to happen before the
            // epilogue reloads S2.
            c.A0 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            // RA is set to the return address the callee would see, and the dispatcher then runs
            // the routine at 2148535112; the epilogue below runs after that call returns.
            c.RA = 2148535620u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148535112u);
        }
        // Both branches reach this epilogue.
        c.RA = e.ReadU32(c.SP + 36u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S4 = e.ReadU32(c.SP + 32u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = e.ReadU32(c.SP + 28u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = e.ReadU32(c.SP + 24u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = e.ReadU32(c.SP + 20u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = e.ReadU32(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint dbg_main_98 = c.SP;
        c.SP = c.SP + 40u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 40, c.SP, dbg_main_98);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80100E88_ending(Context c, Memory m) {
        var e = (RecompOne.Runtime.Memory.PSMemory)m;
        // A0 = 1 stays in place after return, because the frame teardown below does not touch A0.
        c.A0 = 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
        c.RA = e.ReadU32(c.SP + 36u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S4 = e.ReadU32(c.SP + 32u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = e.ReadU32(c.SP + 28u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = e.ReadU32(c.SP + 24u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = e.ReadU32(c.SP + 20u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = e.ReadU32(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint dbg_main_99 = c.SP;
        c.SP = c.SP + 40u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 40, c.SP, dbg_main_99);
    }
}
}
