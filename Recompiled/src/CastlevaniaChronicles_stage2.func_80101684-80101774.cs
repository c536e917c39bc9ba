/*
 * Four MIPS routines run against a shared CpuContext and memory, each statement mirroring one
 * machine instruction and, when Pgxp.CpuTracking is on, reporting the same operation to PgxpCpu by
 * MIPS register number (2=V0, 3=V1, 4=A0, 5=A1, 16=S0, 17=S1, 29=SP, 31=RA). func_80101684_stage2
 * and func_801016AC_stage2 both increment the 32-bit counter at 0x800592F8 (0x80060000 - 27912),
 * then restore saved registers and pop their frame. func_801016AC_stage2 also runs an extra
 * counter-driven step when the halfword at 0x80059282 equals 22, followed by three calls on its A0
 * argument. func_80101770_stage2 and func_80101774_stage2 run the same body: they store four
 * pointers into the words at 0x8010EA30..0x8010EA3C and call into main code, differing only in
 * whether they reserve their 24-byte frame. Arguments and results pass only through context
 * registers and memory, so every register set before a call is that callee's input.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Epilogue-only routine: it reserves no frame, yet restores S0 from SP+16 and RA from
        /// SP+20 and then raises SP by 24, so the caller must already have SP pointing at a 24-byte
        /// frame holding those two saved words. The counter add is unsigned, so 0xFFFFFFFF wraps to
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101684_stage2(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException when m is any other IMemory implementation.
            var mem = (PSMemory)m;
            // A1 = 16 is left in the register for whatever runs after this return; nothing in this
            // method reads it.
            c.A1 = 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            c.V0 = mem.ReadU32((uint)(c.V1 - 27912u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
            {
                // The old value is kept only so PGXP can record the add; the store that follows
                // writes the incremented count back to the same word.
                uint old = c.V0;
                c.V0 = (uint)(c.V0 + 1u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, 1, c.V0, old);
            }
            mem.WriteU32((uint)(c.V1 - 27912u), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
            // RA and S0 are read back before SP moves; after the SP += 24 these offsets would
            // point into the caller's memory instead.
            c.RA = mem.ReadU32((uint)(c.SP + 20u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32((uint)(c.SP + 16u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            {
                uint old = c.SP;
                c.SP = (uint)(c.SP + 24u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, 24, c.SP, old);
            }
        }
        /// <summary>
        /// Reserves 32 bytes and saves S0 at SP+16, S1 at SP+20 and RA at SP+24, keeping the
        /// incoming A0 in S1 so it survives nested calls. Every path ends with func_8001E0F0(A0,
        /// -1), func_80019854(A0) and func_8001771C(A0, 16), the 0x800592F8 increment, the register
        /// restores and the frame release.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801016AC_stage2(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            {
                uint old = c.SP;
                c.SP = (uint)(c.SP - 32u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, -32, c.SP, old);
            }
            // S1 is saved before being overwritten with A0; because callees may change A0, S1 is
            // what supplies the same argument to the three closing calls.
            mem.WriteU32((uint)(c.SP + 20u), c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 4, c.S1);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            // The halfword at 0x80059282 is sign-extended, so a stored 0xFFFF reads as 0xFFFFFFFF
            // and can never match 22.
            c.V1 = (uint)(short)mem.ReadU16((uint)(c.V0 - 28034u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
            c.V0 = 22u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // RA must be saved before the calls below, since each one overwrites c.RA with its own
            // return address.
            mem.WriteU32((uint)(c.SP + 24u), c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            // Both branches save S0 to SP+16; only the equal-to-22 branch then uses S0 as the
            // 0x80110000 base for the counter at 0x8010E97C (0x80110000 - 5764).
            if (c.V1 != c.V0)
            {
                mem.WriteU32((uint)(c.SP + 16u), c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            else
            {
                mem.WriteU32((uint)(c.SP + 16u), c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                c.S0 = 2148597760u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(16, c.S0);
                // jal 0x80022118
                c.RA = 0x801016D8u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // c.RA holds the address after the call, as jal would set it, so a callee that
                // saves and restores RA sees the expected value; control still comes back here
                // through the C# call.
                CastlevaniaChronicles_main.func_80022118(c, m);
                // The word at 0x8010E97C is passed to func_8001903C and then re-read after the
                // call rather than reused, since the callee may change A0 or the word itself.
                c.A0 = mem.ReadU32((uint)(c.S0 - 5764u));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.S0 - 5764u, c.A0);
                // jal 0x8001903C
                c.RA = 0x801016E4u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001903C(c, m);
                c.V0 = mem.ReadU32((uint)(c.S0 - 5764u));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.S0 - 5764u, c.V0);
                {
                    uint old = c.V0;
                    c.V0 = (uint)(c.V0 + 1u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, 1, c.V0, old);
                }
                mem.WriteU32((uint)(c.S0 - 5764u), c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S0 - 5764u, c.V0);
                {
                    // Signed compare on the incremented count: starting from 0, the else branch
                    // fires on every 320th pass (319 becomes 320, fails < 320) and resets the
                    // count to 0.
                    uint old = c.V0;
                    c.V0 = ((int)c.V0 < 320) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 2, 320, c.V0, old);
                }
                if (c.V0 != 0)
                {
                    // Below 320 only V1 is loaded, and the method goes straight on to the common
                    // calls.
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(4, c.A0);
                    // Byte loads are zero-extended and PGXP tracks no value for them, so it
                    // invalidates V0 and A0 instead.
                    c.V0 = mem.ReadU8((uint)(c.V1 - 27952u));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    // The byte at 0x800592C4 becomes func_80018720's A0, alongside the new byte
                    // counter in A1.
                    c.A0 = mem.ReadU8((uint)(c.A0 - 27964u));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(4);
                    {
                        uint old = c.V0;
                        c.V0 = (uint)(c.V0 + 1u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, 1, c.V0, old);
                    }
                    // Only the low 8 bits are stored: a byte of 255 gives V0 = 256, writes 0 and
                    // passes A1 = 0, so the counter at 0x800592D0 wraps.
                    mem.WriteU8((uint)(c.V1 - 27952u), (byte)(c.V0 & 0xFF));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                    c.A1 = c.V0 & 255u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(5, 2, 0xFF, c.A1, c.V0);
                    // jal 0x80018720
                    c.RA = 0x8010171Cu;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80018720(c, m);
                    // V1 is reloaded after the call because func_80018720 may have changed it.
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    c.V0 = 15u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // Writes 15 to the byte at 0x80059286, then the next store resets the
                    // 0x8010E97C counter to 0 so the 320-pass count restarts.
                    mem.WriteU8((uint)(c.V1 - 28026u), (byte)(c.V0 & 0xFF));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                    mem.WriteU32((uint)(c.S0 - 5764u), 0u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, c.S0 - 5764u, 0u);
                }
            }
            // Common tail: each of the three calls takes its argument from S1, because A0 is not
            // assumed to survive a call; A1 = 0xFFFFFFFF is -1 as a signed value.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 17, c.A0);
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            // jal 0x8001E0F0
            c.RA = 0x80101738u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 17, c.A0);
            // jal 0x80019854
            c.RA = 0x80101740u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80019854(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 17, c.A0);
            // func_8001771C receives A1 = 16.
            c.A1 = 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            // jal 0x8001771C
            c.RA = 0x8010174Cu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001771C(c, m);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            // Same counter as in func_80101684_stage2, loaded here and incremented after the
            // register restores, which do not affect it.
            c.V0 = mem.ReadU32((uint)(c.V1 - 27912u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
            // Restores read SP+24, SP+20 and SP+16 before SP moves up by the 32 bytes reserved at
            // entry.
            c.RA = mem.ReadU32((uint)(c.SP + 24u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32((uint)(c.SP + 20u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32((uint)(c.SP + 16u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            {
                uint old = c.V0;
                c.V0 = (uint)(c.V0 + 1u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, 1, c.V0, old);
            }
            mem.WriteU32((uint)(c.V1 - 27912u), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
            {
                uint old = c.SP;
                c.SP = (uint)(c.SP + 32u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, 32, c.SP, old);
            }
        }
        /// <summary>
        /// Reserves 24 bytes with RA at SP+16, stores four fixed addresses, then calls
        /// func_80016070 with A0 = 0x801B6ECC and A1 = 1. The byte at 0x80059240 then chooses
        /// between calling func_80014818(13, 0x80130000) and just clearing that byte; both paths
        /// finish with func_80014168 and A0 = 13.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101770_stage2(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            {
                uint old = c.SP;
                c.SP = (uint)(c.SP - 24u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, -24, c.SP, old);
            }
            // Each address is built from a LUI high half and an ORI low half, for example
            // 0x80190000 | 0x96D8 = 0x801996D8.
            c.V1 = 2149122048u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            {
                uint old = c.V1;
                c.V1 = (uint)(c.V1 | 38616u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(3, 3, 38616, c.V1, old);
            }
            c.A2 = 2149187584u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(6, c.A2);
            {
                uint old = c.A2;
                c.A2 = (uint)(c.A2 | 22352u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(6, 6, 22352, c.A2, old);
            }
            c.A3 = 2149187584u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(7, c.A3);
            {
                uint old = c.A3;
                c.A3 = (uint)(c.A3 | 57028u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(7, 7, 57028, c.A3, old);
            }
            c.T0 = 2149187584u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(8, c.T0);
            {
                uint old = c.T0;
                c.T0 = (uint)(c.T0 | 61128u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(8, 8, 61128, c.T0, old);
            }
            c.A0 = 2149253120u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            {
                uint old = c.A0;
                c.A0 = (uint)(c.A0 | 28364u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(4, 4, 28364, c.A0, old);
            }
            c.A1 = 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            // V0 is reloaded with 0x80110000 before each store; the negative offsets land on
            // 0x8010EA38, 0x8010EA3C, 0x8010EA30 and 0x8010EA34, receiving 0x801996D8, 0x801A5750,
            // 0x801ADEC4 and 0x801AEEC8.
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            mem.WriteU32((uint)(c.V0 - 5576u), c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.V0 - 5576u, c.V1);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            mem.WriteU32((uint)(c.V0 - 5572u), c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(6, c.V0 - 5572u, c.A2);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            mem.WriteU32((uint)(c.V0 - 5584u), c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(7, c.V0 - 5584u, c.A3);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            // RA is saved among the table stores; their relative order has no dependency, but this
            // save must come before the call below overwrites c.RA.
            mem.WriteU32((uint)(c.SP + 16u), c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            mem.WriteU32((uint)(c.V0 - 5580u), c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(8, c.V0 - 5580u, c.T0);
            // jal 0x80016070
            c.RA = 0x801017C8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // A0 = 0x801B6ECC and A1 = 1, set above, are this call's only arguments; A0 is not
            // stored anywhere by this method.
            CastlevaniaChronicles_main.func_80016070(c, m);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            // Zero-extended byte at 0x80059240; V1 keeps 0x80060000 so the non-zero branch can
            // clear the same byte.
            c.V0 = mem.ReadU8((uint)(c.V1 - 28096u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            // On zero, A1 is set to 0x80130000 for func_80014818; on non-zero, A1 keeps whatever
            // func_80016070 left in it when func_80014168 runs.
            if (c.V0 == 0)
            {
                c.A0 = 13u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
                c.A1 = 2148728832u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(5, c.A1);
                // jal 0x80014818
                c.RA = 0x801017ECu;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014818(c, m);
            }
            else
            {
                c.A0 = 13u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
                // Once cleared, the next run takes the zero path unless other code sets this byte
                // again.
                mem.WriteU8((uint)(c.V1 - 28096u), (byte)(0 & 0xFF));
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.V1 - 28096u, 0u);
            }
            // jal 0x80014168
            c.RA = 0x801017F4u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // A0 is 13 on both paths; the A1 this call sees differs by path as noted above.
            CastlevaniaChronicles_main.func_80014168(c, m);
            // RA comes back from SP+16 before the 24-byte frame is released.
            c.RA = mem.ReadU32((uint)(c.SP + 16u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            {
                uint old = c.SP;
                c.SP = (uint)(c.SP + 24u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, 24, c.SP, old);
            }
        }
        /// <summary>
        /// Same body as func_80101770_stage2 but with no SP decrement: it stores RA at SP+16 of the
        /// current stack and still adds 24 to SP at the end. The caller must therefore have
        /// reserved that 24-byte frame already, and SP ends 24 higher than on entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101774_stage2(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V1 = 2149122048u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            {
                uint old = c.V1;
                c.V1 = (uint)(c.V1 | 38616u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(3, 3, 38616, c.V1, old);
            }
            c.A2 = 2149187584u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(6, c.A2);
            {
                uint old = c.A2;
                c.A2 = (uint)(c.A2 | 22352u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(6, 6, 22352, c.A2, old);
            }
            c.A3 = 2149187584u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(7, c.A3);
            {
                uint old = c.A3;
                c.A3 = (uint)(c.A3 | 57028u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(7, 7, 57028, c.A3, old);
            }
            c.T0 = 2149187584u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(8, c.T0);
            {
                uint old = c.T0;
                c.T0 = (uint)(c.T0 | 61128u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(8, 8, 61128, c.T0, old);
            }
            c.A0 = 2149253120u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            {
                uint old = c.A0;
                c.A0 = (uint)(c.A0 | 28364u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(4, 4, 28364, c.A0, old);
            }
            c.A1 = 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            mem.WriteU32((uint)(c.V0 - 5576u), c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.V0 - 5576u, c.V1);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            mem.WriteU32((uint)(c.V0 - 5572u), c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(6, c.V0 - 5572u, c.A2);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            mem.WriteU32((uint)(c.V0 - 5584u), c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(7, c.V0 - 5584u, c.A3);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            mem.WriteU32((uint)(c.SP + 16u), c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            mem.WriteU32((uint)(c.V0 - 5580u), c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(8, c.V0 - 5580u, c.T0);
            // jal 0x80016070
            c.RA = 0x801017C8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // The RA values equal those used in func_80101770_stage2, so callees see the same
            // return address whichever of the two routines ran.
            CastlevaniaChronicles_main.func_80016070(c, m);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            c.V0 = mem.ReadU8((uint)(c.V1 - 28096u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            // Same choice as in func_80101770_stage2: call func_80014818(13, 0x80130000) when the
            // byte at 0x80059240 is zero, otherwise clear it.
            if (c.V0 == 0)
            {
                c.A0 = 13u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
                c.A1 = 2148728832u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(5, c.A1);
                // jal 0x80014818
                c.RA = 0x801017ECu;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014818(c, m);
            }
            else
            {
                c.A0 = 13u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
                mem.WriteU8((uint)(c.V1 - 28096u), (byte)(0 & 0xFF));
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.V1 - 28096u, 0u);
            }
            // jal 0x80014168
            c.RA = 0x801017F4u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014168(c, m);
            // Restores RA from SP+16 of the caller-reserved frame and releases those 24 bytes.
            c.RA = mem.ReadU32((uint)(c.SP + 16u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            {
                uint old = c.SP;
                c.SP = (uint)(c.SP + 24u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, 24, c.SP, old);
            }
        }
    }
}
