/*
 * Advances the state of an object at a base address in guest memory, and gives a second object, at
 * the address passed in A0, a starting set of field values. The first method works through S0 and
 * A0. It adds a signed step at +96 to a position at +88. It then calls func_80028780 twice around
 * a neighbour index and sets a status byte at +5 from the results. Next it decrements a countdown
 * at +86, reloading it when it runs out, and steps a counter at +84. It ends by restoring saved
 * registers from its 40-byte stack frame. The second method writes fields at many of the same
 * offsets, among them +84, +86, +96 and +116.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 {
        /// <summary>
        /// Expects S0 to hold the object base, A0 a base index, S3 a second argument, and V0 a
        /// value that gates the position update. Saved RA and S0–S3 must sit at SP+16..SP+32 on
        /// entry, because the method reloads them there and then releases the frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010B090_stage4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // This explicit class cast throws InvalidCastException when m is an IMemory of any
            // other type, so callers must pass a PSMemory.
            RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            {
                // This is an unsigned compare, so a V0 of 0xFFFFFFFF counts as large and fails the
                // test. Each PgxpCpu call in the method mirrors the operation just done to the
                // precision tracker when tracking is on, using MIPS register numbers (2 = V0, 4 =
                // A0, 18 = S2 and so on).
                var a = c.V0;
                c.V0 = c.V0 < 16 ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, (ushort)16, c.V0, a);
            }
            // When V0 was below 16, the word at +96 is added to the word at +88. For example, a
            // position of 100 and a step of -32 store 68.
            if (c.V0 != 0) {
                c.V0 = e.ReadU32((uint)(c.S0 + 88));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                c.V1 = e.ReadU32((uint)(c.S0 + 96));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 96, c.V1);
                {
                    var a = c.V0;
                    var b = c.V1;
                    // The add is unchecked, so a sum past 32 bits wraps instead of throwing.
                    c.V0 = unchecked(c.V0 + c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, a, b);
                }
                e.WriteU32(c.S0 + 88, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 88, c.V0);
            }
            c.V0 = e.ReadU32((uint)(c.S0 + 96));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 96, c.V0);
            // The sign of the step at +96 picks the neighbour index: zero or positive gives A0+1,
            // negative gives A0-1. For example, A0 = 10 and a step of -32 give S2 = 9.
            if ((int)c.V0 >= 0) {
                var a = c.A0;
                c.S2 = unchecked(c.A0 + 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 4, (short)1, c.S2, a);
            } else {
                var a = c.A0;
                c.S2 = unchecked(c.A0 + 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 4, (short)1, c.S2, a);
                // The +1 result is overwritten here, so S2 ends as A0-1 on this path. Both Addi
                // calls still reach the tracker.
                var b = c.A0;
                c.S2 = unchecked(c.A0 - 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 4, (short)-1, c.S2, b);
            }
            // The first call receives the neighbour index in A0 and S3 unchanged in A1.
            c.A0 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            c.A1 = c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 19, c.A1);
            // RA is set to the guest return address before the call, matching what the callee and
            // the tracker would see.
            c.RA = 0x8010B0D0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028780(c, m);
            // S1 is set to 1 after the first call. The same register is stored to +5 if the second
            // call returns zero.
            c.S1 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
            // If the first call returns exactly 1, byte +5 becomes 1. A0 is reloaded with S2 on
            // both paths because the call may have changed it.
            if (c.V0 != c.S1) {
                c.A0 = c.S2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            } else {
                c.A0 = c.S2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
                e.WriteU8((uint)(c.S0 + 5), (byte)c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.S1);
            }
            {
                // The second call uses the same index with S3+3 as its second argument.
                var a = c.S3;
                c.A1 = unchecked(c.S3 + 3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 19, (short)3, c.A1, a);
            }
            c.RA = 0x8010B0E8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028780(c, m);
            // A zero result here also sets byte +5 to the value in S1.
            if (c.V0 == 0) {
                e.WriteU8((uint)(c.S0 + 5), (byte)c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.S1);
            }
            // The halfword at +86 is a countdown. It is read zero-extended, so values run from 0
            // to 65535.
            c.V0 = e.ReadU16((uint)(c.S0 + 86));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 86, c.V0);
            bool expired;
            // A counter already at 0 counts as expired and is not written back, so no underflow to
            // 0xFFFF is stored.
            if (c.V0 == 0) {
                var a = c.V0;
                c.V0 = unchecked(c.V0 - 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-1, c.V0, a);
                expired = true;
            } else {
                var a = c.V0;
                c.V0 = unchecked(c.V0 - 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-1, c.V0, a);
                // Otherwise the decremented value is stored and masked to 16 bits. It expires when
                // the result is 0, so a stored 1 becomes 0 and triggers the reload in the same
                // call.
                e.WriteU16((uint)(c.S0 + 86), (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                var b = c.V0;
                c.V0 = (uint)(c.V0 & 65535);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, b);
                expired = c.V0 == 0;
            }
            // On expiry the countdown is reloaded and byte +5 is set.
            if (expired) {
                c.V1 = e.ReadU32((uint)(c.S0 + 124));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 124, c.V1);
                c.V0 = 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // When the word at +124 equals 3, that word is cleared and the reload value
                // becomes 48. Any other value leaves +124 alone and reloads 192.
                if (c.V1 != c.V0) {
                    c.A0 = 192u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                } else {
                    c.A0 = 192u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    e.WriteU32((uint)(c.S0 + 124), 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 124, 0u);
                    c.A0 = 48u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                }
                c.V1 = e.ReadU32((uint)(c.S0 + 116));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 116, c.V1);
                c.V0 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // The reload value is written before byte +5 is touched, whichever branch ran.
                e.WriteU16((uint)(c.S0 + 86), (ushort)c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.S0 + 86, c.A0);
                // Byte +5 ends as 1 when the word at +116 is zero and as 2 otherwise. The nonzero
                // path writes 1 first and then 2.
                if (c.V1 == 0) {
                    e.WriteU8((uint)(c.S0 + 5), (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                } else {
                    e.WriteU8((uint)(c.S0 + 5), (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                    c.V0 = 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    e.WriteU8((uint)(c.S0 + 5), (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                }
            }
            // The halfword at +84 is a counter that increments on every call.
            c.V0 = e.ReadU16((uint)(c.S0 + 84));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 84, c.V0);
            c.V1 = 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            {
                var a = c.V0;
                c.V0 = unchecked(c.V0 + 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.V0, a);
            }
            e.WriteU16((uint)(c.S0 + 84), (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 84, c.V0);
            {
                var a = c.V0;
                c.V0 = (uint)(c.V0 & 65535);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, a);
            }
            // When the incremented value reaches exactly 64 it is reset to 0, so a counter started
            // below 64 cycles 0..63. For example, 63 stores 64 and is then cleared.
            if (c.V0 == c.V1) {
                e.WriteU16((uint)(c.S0 + 84), (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 84, 0u);
            }
            // The epilogue reloads RA and S3, S2, S1, S0 from their stack slots. It then pops the
            // 40-byte frame, so the caller gets back its own S0–S3.
            c.RA = e.ReadU32((uint)(c.SP + 32));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S3 = e.ReadU32((uint)(c.SP + 28));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = e.ReadU32((uint)(c.SP + 24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = e.ReadU32((uint)(c.SP + 20));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = e.ReadU32((uint)(c.SP + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
            {
                var a = c.SP;
                c.SP = unchecked(c.SP + 40);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)40, c.SP, a);
            }
        }
        /// <summary>
        /// Sets fields of the object at A0 to fixed starting values. Two fields depend on guest
        /// globals near 0x80060000: the sign of the step at +96 and whether +128 is set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010B21C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The same PSMemory cast as above applies, with the same exception for other IMemory
            // types.
            RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            // The 32-bit constants are truncated by the halfword stores. 4294967288 stores 0xFFF8
            // (-8 as signed 16-bit) at +18, and 4294967272 stores 0xFFE8 (-24) at +20.
            c.V0 = 4294967288;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            e.WriteU16((uint)(c.A0 + 18), (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0 + 18, c.V0);
            c.V0 = 4294967272;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            e.WriteU16((uint)(c.A0 + 20), (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0 + 20, c.V0);
            c.V0 = 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            e.WriteU16((uint)(c.A0 + 22), (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0 + 22, c.V0);
            c.V0 = 48;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            e.WriteU16((uint)(c.A0 + 24), (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0 + 24, c.V0);
            c.V0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // Byte +4 is set to 1 and byte +3 to 3.
            e.WriteU8((uint)(c.A0 + 4), (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 4, c.V0);
            c.V0 = 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            e.WriteU8((uint)(c.A0 + 3), (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
            // 4294967072 is -224 as a signed word. It is the default step at +96 and is replaced
            // below when the position is less than the global.
            c.V0 = 4294967072;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            e.WriteU32((uint)(c.A0 + 96), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 96, c.V0);
            // V0 is loaded as an upper-half base (0x80060000), so the signed offset reaches the
            // global word at 0x80060000 − 22520.
            c.V0 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V1 = e.ReadU32((uint)unchecked(c.V0 - 22520));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 - 22520, c.V1);
            c.V0 = e.ReadU32((uint)(c.A0 + 88));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 88, c.V0);
            {
                var a = c.V0;
                var b = c.V1;
                // This is a signed compare of the position at +88 against that global word, giving
                // 1 when the position is smaller.
                c.V0 = (uint)((int)a < (int)b ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, a, b);
            }
            // A position below the global makes the step +224. Otherwise it stays -224, which
            // func_8010B090_stage4 would add to +88 and treat as negative.
            if (c.V0 == 0) {
                c.V0 = 224;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 224;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                e.WriteU32((uint)(c.A0 + 96), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 96, c.V0);
            }
            // Byte +2 is set to 8, and bytes +5 and +11 are cleared.
            c.V0 = 8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            e.WriteU8((uint)(c.A0 + 2), (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 2, c.V0);
            // The same base is loaded again for the global byte read below.
            c.V0 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            e.WriteU8((uint)(c.A0 + 5), (byte)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 5, 0u);
            e.WriteU8((uint)(c.A0 + 11), (byte)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 11, 0u);
            // The global byte at 0x80060000 − 27924 is read unsigned. The tracker only invalidates
            // V1 for it, because byte loads carry no precision data.
            c.V1 = e.ReadU8((uint)unchecked(c.V0 - 27924));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.V0 = 192;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // The countdown at +86 starts at 192, the same value func_8010B090_stage4 reloads when
            // +124 is not 3. The word at +116 is cleared, so a later expiry would set byte +5 to
            // 1.
            e.WriteU16((uint)(c.A0 + 86), (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0 + 86, c.V0);
            e.WriteU32((uint)(c.A0 + 116), 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.A0 + 116, 0u);
            // The counter at +84 is cleared on both paths. The word at +128 is set to 1 only when
            // the global byte is nonzero and is otherwise left as it was.
            if (c.V1 == 0) {
                e.WriteU16((uint)(c.A0 + 84), (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.A0 + 84, 0u);
            } else {
                e.WriteU16((uint)(c.A0 + 84), (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.A0 + 84, 0u);
                c.V0 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                e.WriteU32((uint)(c.A0 + 128), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 128, c.V0);
            }
            // The word at +132 is set to 12 on every path, as the last step.
            c.V0 = 12;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            e.WriteU32((uint)(c.A0 + 132), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 132, c.V0);
        }
    }
}
