/*
 * Five guest routines that run on a shared CpuContext and memory image, each mirroring its
 * register moves, loads and stores into Pgxp tracking whenever CpuTracking is on.
 * func_801014E4_stage2 and func_801014F8_stage2 together walk a run of 16436-byte records, filling
 * bytes and halfwords in each and counting with S2 until a limit byte is reached, then unwinding a
 * 336-byte stack frame. func_8010154C repeatedly fetches the active buffer, hands a 20-byte entry
 * for it to func_80101124 and stops once func_80019C18 returns nonzero. func_801015CC and
 * func_801015E4_stage2 write four words into one fixed block, and func_80101610 runs a chain of
 * main-module calls on its argument unless a status byte equals 10.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {

        /// <summary>
        /// Loop body for the record at V1: copies the low byte of A1 into offsets 16, 17 and 18,
        /// loads the flag byte at A3-28080 into A0 and continues into func_801014F8_stage2, which
        /// branches on that flag. A1 and A3 are not changed here, so every record gets the same
        /// byte, and the flag is reread from the same address on each pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801014E4_stage2(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            mem.WriteU8(c.V1 + 16, (byte)c.A1);
            // The numeric argument of each Pgxp call is a register index (4 for A0, 2 for V0, 18
            // for S2); here the memory tracker drops precise data for each byte written.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 16, c.A1);
            mem.WriteU8(c.V1 + 17, (byte)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 17, c.A1);
            mem.WriteU8(c.V1 + 18, (byte)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 18, c.A1);
            c.A0 = mem.ReadU8(c.A3 - 28080u);
            // A byte load carries no tracked precision, so A0's shadow state is invalidated rather
            // than copied.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            // Control passes on through the dispatcher by address instead of by a direct C# call.
            Dispatcher.Call(c, m, 0x801014F8u);
        }

        /// <summary>
        /// Second half of the record loop. A nonzero A0 writes 40 at V1+6 and 192 at V1+10, while
        /// zero writes 16 and 232. Then S2 is incremented and compared, signed, with the byte at
        /// A2-27951. While S2 stays below that byte, V1 moves to the next record and the loop
        /// re-enters func_801014E4_stage2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801014F8_stage2(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Both branches first load the same constant; in the zero case it is overwritten at
            // once, so only the second value reaches memory.
            if (c.A0 != 0u)
            {
                c.V0 = 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.V1 + 6, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 6, c.V0);
            if (c.A0 != 0u)
            {
                c.V0 = 192u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 192u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 232u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.V1 + 10, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 10, c.V0);
            // The limit is reread on every pass, so a change to that byte during the loop changes
            // the stopping point.
            c.V0 = mem.ReadU8(c.A2 - 27951u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var prevS2 = c.S2;
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, prevS2);
            var lhs = c.S2;
            var rhs = c.V0;
            // Signed compare. Example: with a limit of 3, S2 moving from 2 to 3 gives 3 < 3 false,
            // so the loop ends after that record.
            c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, lhs, rhs);
            if (c.V0 != 0u)
            {
                var prevV1 = c.V1;
                // 16436 is the record stride, so the next pass writes its bytes at the old
                // V1+16436+16 onward.
                c.V1 = c.V1 + 16436u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16436, c.V1, prevV1);
                Dispatcher.Call(c, m, 0x801014E4u);
                return;
            }
            // V1 is advanced on the exit path too, so it ends one record past the last one filled.
            var oldV1 = c.V1;
            c.V1 = c.V1 + 16436u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16436, c.V1, oldV1);
            // Restores RA and S0 through S4 from the top of a 336-byte frame (SP+312 to SP+332)
            // and pops it; the count built up in S2 is discarded by this restore.
            c.RA = mem.ReadU32(c.SP + 332u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 332u, c.RA);
            c.S4 = mem.ReadU32(c.SP + 328u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 328u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 324u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 324u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 320u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 320u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 316u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 316u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 312u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 312u, c.S0);
            var prevSp = c.SP;
            c.SP = c.SP + 336u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)336, c.SP, prevSp);
        }

        /// <summary>
        /// Sets up a 32-byte frame saving S0, S1 and RA, then calls func_800183E4 with the byte at
        /// V0-27964 and 1. It loops until func_80019C18 returns nonzero, then runs func_80014B3C
        /// and func_8001624C and restores the saved registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010154C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            var entrySp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, entrySp);
            // V0 and S1 receive the same upper-half base, so the byte read below and the word
            // stored at S1-28112 in the loop are both addressed from it.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            c.A0 = mem.ReadU8(c.V0 - 27964u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // Each call is preceded by storing the address that follows it in RA, matching what a
            // guest jump-and-link would leave there.
            c.RA = 0x80101570u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800183E4(c, m);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var baseV0 = c.V0;
            // S0 holds the table base for the whole loop; the caller's value of S0 was saved at
            // SP+16 first.
            c.S0 = c.V0 - 7128u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)(-7128), c.S0, baseV0);
            do
            {
                // Pending interrupts are serviced on every pass, so this wait loop never spins
                // without them.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.RA = 0x80101580u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsGetActiveBuff(c, m);
                // The active buffer number returned in V0 is recorded at S1-28112 before it is
                // used as an index.
                mem.WriteU32(c.S1 - 28112u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 - 28112u, c.V0);
                var buffer = c.V0;
                // These steps compute V0*20 by shifting left by 2, adding V0, then shifting left
                // by 2 again. With V0 = 1 the values are 4, then 5, then 20, so A0 points at the
                // second 20-byte entry after S0.
                c.A0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, buffer);
                var addLhs = c.A0;
                var addRhs = c.V0;
                c.A0 = addLhs + addRhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, addLhs, addRhs);
                var scaled = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, scaled);
                var offset = c.A0;
                var tableBase = c.S0;
                c.A0 = offset + tableBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, offset, tableBase);
                c.RA = 0x80101598u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80101124 receives A0 = S0 + buffer*20.
                func_80101124(c, m);
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x801015A0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80019C18 is called with A0 = 1; a zero result in V0 repeats the loop.
                CastlevaniaChronicles_main.func_80019C18(c, m);
            } while (c.V0 == 0u);
            c.RA = 0x801015B0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // After the loop, func_80014B3C and func_8001624C run once each, with no arguments set
            // here.
            CastlevaniaChronicles_main.func_80014B3C(c, m);
            c.RA = 0x801015B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001624C(c, m);
            // The epilogue restores RA, S1 and S0 from the same slots the prologue used and
            // releases the 32 bytes.
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            var exitSp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, exitSp);
        }

        /// <summary>
        /// Builds four 32-bit constants, each from an upper half and a 16-bit OR, and stores them
        /// as consecutive words from V0-5584 to V0-5572. In address order those words hold A1, A2,
        /// V1 and A0. No frame is set up and no memory is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801015CC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V1 = 2149122048u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var prevV1 = c.V1;
            c.V1 = c.V1 | 38616u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)38616, c.V1, prevV1);
            c.A0 = 2149187584u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var prevA0 = c.A0;
            c.A0 = c.A0 | 22352u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)22352, c.A0, prevA0);
            c.A1 = 2149187584u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            var prevA1 = c.A1;
            c.A1 = c.A1 | 57028u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)57028, c.A1, prevA1);
            c.A2 = 2149187584u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            var prevA2 = c.A2;
            c.A2 = c.A2 | 61128u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)61128, c.A2, prevA2);
            // V0 is reloaded with the same base before each store, so each address is that base
            // minus a fixed offset.
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 5576u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 5576u, c.V1);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 5572u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 - 5572u, c.A0);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 5584u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 - 5584u, c.A1);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 5580u, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 - 5580u, c.A2);
        }

        /// <summary>
        /// Performs the same four stores as func_801015CC but builds only A2 itself; V1, A0 and A1
        /// are stored as the caller left them, so they must be set before entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801015E4_stage2(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // A2 gets the same value that func_801015CC computes for it.
            c.A2 = 2149187584u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            var prevA2 = c.A2;
            c.A2 = c.A2 | 61128u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)61128, c.A2, prevA2);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 5576u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 5576u, c.V1);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 5572u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 - 5572u, c.A0);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 5584u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 - 5584u, c.A1);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 5580u, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 - 5580u, c.A2);
        }

        /// <summary>
        /// Keeps its A0 argument in S0 across a chain of calls. After func_800181D4 it reads a
        /// status byte at base-28026. If that byte equals 10, nothing else runs; otherwise S0 is
        /// passed to several main-module routines and a 32-bit counter is incremented.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101610(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            var entrySp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, entrySp);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // S0 was saved at SP+16 first, so holding the argument here leaves the caller's value
            // recoverable at exit.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.RA = 0x80101624u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800181D4(c, m);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = mem.ReadU8(c.V0 - 28026u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // If the byte equals 10, only V0 is reloaded and the function goes straight to its
            // epilogue.
            if (c.V1 == c.V0)
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // func_8001CC04 gets A0 = base-22520 and A1 = the word stored at base-28048.
                c.A1 = mem.ReadU32(c.V0 - 28048u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28048u, c.A1);
                var prevA0 = c.A0;
                c.A0 = c.A0 - 22520u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22520), c.A0, prevA0);
                c.RA = 0x80101648u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001CC04(c, m);
                c.RA = 0x80101650u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80017CE0(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // A1 = uint.MaxValue has all bits set, which is -1 when read as a signed word.
                c.A1 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x8010165Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001E0F0(c, m);
                c.RA = 0x80101664u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80021E80(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x8010166Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80022118(c, m);
                c.RA = 0x80101674u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80017CE0(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x8010167Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // This routine is reached by address through the dispatcher, with S0 as its
                // argument.
                Dispatcher.Call(c, m, 0x80100C78u);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // func_8001771C gets S0 and 16.
                c.A1 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80101688u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001771C(c, m);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The counter at base-27912 is read, incremented by one and written back once per
                // call that takes this path.
                c.V0 = mem.ReadU32(c.V1 - 27912u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
                var counter = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, counter);
                mem.WriteU32(c.V1 - 27912u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
            }
            // Both paths end here, restoring RA and S0 and popping the 24-byte frame.
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            var exitSp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, exitSp);
        }

    }
}
