/*
 * Fills a small block on the stack with 16-bit and 8-bit values and passes it to GsSortFlipSprite
 * twice. It then restores RA and S0–S7 from the current frame and releases 0x60 bytes of stack.
 * func_8010964C runs the whole sequence. The other four methods enter at later guest addresses and
 * each replays a shorter tail of the second block setup. Each of those expects SP, S0–S7, V0 and
 * A0–A2 to already hold what the full path would have left there. When Pgxp.CpuTracking is on,
 * every register and memory write is mirrored to PgxpCpu using MIPS register numbers (2 for V0, 4
 * for A0, 29 for SP, 31 for RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        /// <summary>
        /// Builds the block at SP+16 and calls GsSortFlipSprite with A0 pointing at it, A1 copied
        /// from S6 and A2 set to 0xd. It then rewrites the block for a second call. The fields the
        /// two calls share go into S0 (0x20), S1 (S4-0x10) and S2 (0xf) rather than temporaries.
        /// That is because, under the MIPS convention, a callee must preserve S registers, so the
        /// second setup can reuse them after the first call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_8010964C( CpuContext c, IMemory m ) // SEG 4 8010964C
        {
            // The IMemory argument is cast to PSMemory, so any other IMemory implementation makes
            // this cast throw.
            var mem = (PSMemory)m;

            // SP is captured before A0 is written so the tracker receives the source value of the
            // addition.
            uint SP = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, SP);
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            // A2 is the third argument register, and both calls pass the same 0xd.
            c.A2 = 0xd;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.S2 = 0xf;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            c.V0 = 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint S4_2 = c.S4;
            // Unsigned subtraction wraps and the later store keeps only the low 16 bits. For
            // example, S4 = 0x50 stores 0x0040, while S4 = 0x08 stores 0xFFF8.
            c.S1 = c.S4 - 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 20, -16, c.S1, S4_2);
            { mem.WriteU8(c.SP + 0x1f, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
            uint S5_2 = c.S5;
            // The first call's halfword at SP+0x16 is S5-0x24. For example, S5 = 0x80 gives 0x5C,
            // and the second call uses S5-0x3c, which gives 0x44.
            c.V0 = c.S5 - 0x24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, -36, c.V0, S5_2);
            // S0 is held at 0x20 because both calls store it at SP+0x18.
            c.S0 = 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            { mem.WriteU16(c.SP + 0x16, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0); }
            // V0 is reused here: it now holds the constant written to SP+0x1a for the first call,
            // while the byte at SP+0x1f already received the earlier 0x18.
            c.V0 = 0x38;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            { mem.WriteU8(c.SP + 0x1e, (byte)c.S2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S2); }
            { mem.WriteU16(c.SP + 0x14, (ushort)c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 20, c.S1); }
            { mem.WriteU16(c.SP + 0x18, (ushort)c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0); }
            { mem.WriteU16(c.SP + 0x1a, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0); }
            // RA is set to the guest address just past the call, so that anything inside the
            // callee that inspects RA sees the value a real jump-and-link would have left.
            c.RA = 0x8010968c;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // A0, A1 and A2 are argument registers the callee may overwrite, so they are set again
            // rather than assumed to survive the first call.
            SP = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, SP);
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            c.A2 = 0xd;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint S5_3 = c.S5;
            // Only the halfword at SP+0x16 changes from the S5 base: it is 0x18 lower than the
            // first call's value.
            c.V0 = c.S5 - 0x3c;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, -60, c.V0, S5_3);
            { mem.WriteU16(c.SP + 0x16, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0); }
            // For the second call SP+0x1a gets 0x18 instead of 0x38, and SP+0x1f below is cleared
            // to 0. S3 and S7 fill SP+0x20 and SP+0x22, which the first call did not write.
            c.V0 = 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            { mem.WriteU16(c.SP + 0x20, (ushort)c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 32, c.S3); }
            { mem.WriteU16(c.SP + 0x22, (ushort)c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sh(23, c.SP + 34, c.S7); }
            { mem.WriteU8(c.SP + 0x1e, (byte)c.S2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S2); }
            { mem.WriteU8(c.SP + 0x1f, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, 0); }
            { mem.WriteU16(c.SP + 0x14, (ushort)c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 20, c.S1); }
            { mem.WriteU16(c.SP + 0x18, (ushort)c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0); }
            { mem.WriteU16(c.SP + 0x1a, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0); }
            // This return address is the shared continuation point: every later entry method sets
            // the same value before its call.
            c.RA = 0x801096c8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // The epilogue reloads RA and S7 down to S0 from SP+0x58 down to SP+0x38. This assumes
            // the frame allocated on entry saved them there before any of these methods ran.
            c.RA = mem.ReadU32(c.SP + 0x58); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
            c.S7 = mem.ReadU32(c.SP + 0x54); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 84, c.S7);
            c.S6 = mem.ReadU32(c.SP + 0x50); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 80, c.S6);
            c.S5 = mem.ReadU32(c.SP + 0x4c); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 76, c.S5);
            c.S4 = mem.ReadU32(c.SP + 0x48); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72, c.S4);
            c.S3 = mem.ReadU32(c.SP + 0x44); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x40); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x3c); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x38); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56, c.S0);
            SP = c.SP;
            // Releases the 0x60-byte frame; the offsets read above all lie inside it.
            c.SP = c.SP + 0x60;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, SP);
        }
        /// <summary>
        /// Enters after SP+0x16 and SP+0x20 are already written and starts from the SP+0x22 store.
        /// It takes the A0–A2 arguments, V0 and the S-register values from the incoming context as
        /// they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_801096A8( CpuContext c, IMemory m ) // SEG 4 801096A8
        {
            var mem = (PSMemory)m;

            { mem.WriteU16(c.SP + 0x22, (ushort)c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sh(23, c.SP + 34, c.S7); }
            { mem.WriteU8(c.SP + 0x1e, (byte)c.S2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S2); }
            { mem.WriteU8(c.SP + 0x1f, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, 0); }
            { mem.WriteU16(c.SP + 0x14, (ushort)c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 20, c.S1); }
            { mem.WriteU16(c.SP + 0x18, (ushort)c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0); }
            { mem.WriteU16(c.SP + 0x1a, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0); }
            // From here on the code matches the second call and epilogue of the full path, so any
            // change to one copy has to be repeated in all five methods.
            c.RA = 0x801096c8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            c.RA = mem.ReadU32(c.SP + 0x58); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
            c.S7 = mem.ReadU32(c.SP + 0x54); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 84, c.S7);
            c.S6 = mem.ReadU32(c.SP + 0x50); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 80, c.S6);
            c.S5 = mem.ReadU32(c.SP + 0x4c); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 76, c.S5);
            c.S4 = mem.ReadU32(c.SP + 0x48); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72, c.S4);
            c.S3 = mem.ReadU32(c.SP + 0x44); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x40); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x3c); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x38); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56, c.S0);
            uint SP = c.SP;
            c.SP = c.SP + 0x60;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, SP);
        }
        /// <summary>
        /// Starts one step later, at the byte store to SP+0x1e, leaving SP+0x22 as the caller left
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_801096AC_stage4( CpuContext c, IMemory m ) // SEG 4 801096AC
        {
            var mem = (PSMemory)m;

            { mem.WriteU8(c.SP + 0x1e, (byte)c.S2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S2); }
            { mem.WriteU8(c.SP + 0x1f, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, 0); }
            { mem.WriteU16(c.SP + 0x14, (ushort)c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 20, c.S1); }
            { mem.WriteU16(c.SP + 0x18, (ushort)c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0); }
            { mem.WriteU16(c.SP + 0x1a, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0); }
            // Same continuation address as the other entries, so all of them behave identically
            // from the call onward.
            c.RA = 0x801096c8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            c.RA = mem.ReadU32(c.SP + 0x58); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
            c.S7 = mem.ReadU32(c.SP + 0x54); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 84, c.S7);
            c.S6 = mem.ReadU32(c.SP + 0x50); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 80, c.S6);
            c.S5 = mem.ReadU32(c.SP + 0x4c); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 76, c.S5);
            c.S4 = mem.ReadU32(c.SP + 0x48); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72, c.S4);
            c.S3 = mem.ReadU32(c.SP + 0x44); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x40); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x3c); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x38); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56, c.S0);
            uint SP = c.SP;
            c.SP = c.SP + 0x60;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, SP);
        }
        /// <summary>
        /// Starts at the clearing of SP+0x1f. The byte at SP+0x1e keeps whatever value was stored
        /// there before entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_801096B0( CpuContext c, IMemory m ) // SEG 4 801096B0
        {
            var mem = (PSMemory)m;

            { mem.WriteU8(c.SP + 0x1f, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, 0); }
            { mem.WriteU16(c.SP + 0x14, (ushort)c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 20, c.S1); }
            { mem.WriteU16(c.SP + 0x18, (ushort)c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0); }
            { mem.WriteU16(c.SP + 0x1a, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0); }
            // RA is overwritten here and only recovered from SP+0x58 after the call, so the
            // incoming RA value is not used.
            c.RA = 0x801096c8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            c.RA = mem.ReadU32(c.SP + 0x58); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
            c.S7 = mem.ReadU32(c.SP + 0x54); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 84, c.S7);
            c.S6 = mem.ReadU32(c.SP + 0x50); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 80, c.S6);
            c.S5 = mem.ReadU32(c.SP + 0x4c); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 76, c.S5);
            c.S4 = mem.ReadU32(c.SP + 0x48); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72, c.S4);
            c.S3 = mem.ReadU32(c.SP + 0x44); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x40); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x3c); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x38); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56, c.S0);
            uint SP = c.SP;
            c.SP = c.SP + 0x60;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, SP);
        }
        /// <summary>
        /// The shortest tail writes only SP+0x14, SP+0x18 and SP+0x1a from S1, S0 and V0 before the
        /// call. Every other field of the block must already be in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_801096B4( CpuContext c, IMemory m ) // SEG 4 801096B4
        {
            var mem = (PSMemory)m;

            { mem.WriteU16(c.SP + 0x14, (ushort)c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 20, c.S1); }
            { mem.WriteU16(c.SP + 0x18, (ushort)c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0); }
            { mem.WriteU16(c.SP + 0x1a, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0); }
            // The callee sees the same A0 block pointer that the caller left, since this entry
            // does not recompute it from SP.
            c.RA = 0x801096c8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            c.RA = mem.ReadU32(c.SP + 0x58); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
            c.S7 = mem.ReadU32(c.SP + 0x54); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 84, c.S7);
            c.S6 = mem.ReadU32(c.SP + 0x50); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 80, c.S6);
            c.S5 = mem.ReadU32(c.SP + 0x4c); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 76, c.S5);
            c.S4 = mem.ReadU32(c.SP + 0x48); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72, c.S4);
            c.S3 = mem.ReadU32(c.SP + 0x44); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x40); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x3c); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x38); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56, c.S0);
            uint SP = c.SP;
            c.SP = c.SP + 0x60;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, SP);
            // Control returns to the host caller, and SP has already been raised by 0x60 for
            // whatever guest code runs next.
            return;
        }
    }
}
