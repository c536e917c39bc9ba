/*
 * Three register-level routines that share one CpuContext and emulated memory, and pass every
 * argument and result through CPU registers rather than C# parameters. func_8010B5D8 reads fields
 * of the record at S2 and two global halfwords, and builds two 16-bit values in stack slots at
 * SP+16 and SP+18. It passes those slots through two main-module routines, then halves each value
 * and feeds it through func_8010D0F0 to update the words at S2+96 and S2+100. When S1 is 1 it also
 * resets part of the record and some globals before continuing at func_8010BDE8. func_8010B67C
 * runs that reset step on its own, and func_8010B70C picks one of two continuations depending on
 * whether a global halfword equals 5.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Expects the caller to have set S2 (the record), S1 (a mode value), S5, SP and V0. V0 is used
    /// as a base for one global read. The routine ends by tail-calling func_8010BDE8 on both paths,
    /// so whatever it leaves in registers is that routine's input.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B5D8(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory; all
        // reads and writes below go through it.
        PSMemory e = (PSMemory)m;
        c.V1 = 2147876864u;
        // Each operation is followed by a matching PgxpCpu call when tracking is on, so the
        // precision tracker sees the same register and memory traffic. Leaving one out would make
        // its shadow state drift from the real values.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.A0 = e.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S2 + 88u, c.A0);
        }
        c.T0 = e.ReadU16(c.S2 + 128u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(8, c.S2 + 128u, c.T0);
        }
        c.A1 = e.ReadU32(c.S2 + 92u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.S2 + 92u, c.A1);
        }
        // This address is built from the V0 the caller passed in, not from a constant. The second
        // global at V1-28086 is the halfword just after it only if the caller's V0 equals the
        // value loaded into V1 above.
        uint address1 = c.V0 - 28088u;
        c.V0 = e.ReadU16(address1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, address1, c.V0);
        }
        uint address2 = c.V1 - 28086u;
        c.V1 = e.ReadU16(address2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, address2, c.V1);
        }
        uint temp_at = c.A0;
        // An arithmetic shift keeps the sign. For example, 0x00012345 becomes 0x123, and a
        // negative word stays negative.
        c.A0 = (uint)((int)c.A0 >> 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(4, 4, 8, c.A0, temp_at);
        }
        uint temp_at_1 = c.A1;
        c.A1 = (uint)((int)c.A1 >> 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(5, 5, 8, c.A1, temp_at_1);
        }
        uint temp_v1 = c.T0;
        uint temp_v0 = c.V0;
        // ReadU16 zero-extends, but only the low 16 bits of this sum matter. A2 is
        // re-sign-extended from them, and the stack store keeps only 16 bits. For example, 0xFFF0
        // + 0x0020 = 0x10010, so A2 = 16.
        c.T0 = temp_v1 + temp_v0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(8, 8, 2, c.T0, temp_v1, temp_v0);
        }
        uint temp_at_2 = c.T0;
        c.A2 = c.T0 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(6, 8, 16, c.A2, temp_at_2);
        }
        c.V0 = e.ReadU16(c.S2 + 132u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.S2 + 132u, c.V0);
        }
        uint temp_at_3 = c.A2;
        c.A2 = (uint)((int)c.A2 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(6, 6, 16, c.A2, temp_at_3);
        }
        // The sum is kept in a stack slot rather than a register because its address is passed to
        // func_8001468C below.
        e.WriteU16(c.SP + 16u, (ushort)(uint)(short)c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(8, c.SP + 16u, c.T0);
        }
        temp_v1 = c.V0;
        temp_v0 = c.V1;
        c.V0 = temp_v1 + temp_v0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, temp_v1, temp_v0);
        }
        temp_v0 = c.V0;
        // For example, halfwords 100 and 20 give 104. That value goes to A3 sign-extended and into
        // the slot at SP+18.
        c.V0 = c.V0 - 16u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, (short)-16, c.V0, temp_v0);
        }
        temp_at_3 = c.V0;
        c.A3 = c.V0 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(7, 2, 16, c.A3, temp_at_3);
        }
        temp_at_2 = c.A3;
        c.A3 = (uint)((int)c.A3 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(7, 7, 16, c.A3, temp_at_2);
        }
        e.WriteU16(c.SP + 18u, (ushort)(uint)(short)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.SP + 18u, c.V0);
        }
        // Each call first loads RA with a fixed return address, as a MIPS jal would, so a callee
        // that reads or saves RA sees that value.
        c.RA = 2148578852u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Arguments at this point: A0 and A1 are the two words shifted right by 8, and A2 and A3
        // are the two sign-extended 16-bit values.
        CastlevaniaChronicles_main.func_80012B8C(c, m);
        temp_at = c.V0;
        // Only the low byte of the first call's result is passed on.
        c.A0 = c.V0 & 255u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(4, 2, (ushort)255, c.A0, temp_at);
        }
        temp_at_2 = c.SP;
        c.A1 = c.SP + 16u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 29, (short)16, c.A1, temp_at_2);
        }
        temp_at_1 = c.SP;
        c.A2 = c.SP + 18u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 29, (short)18, c.A2, temp_at_1);
        }
        c.RA = 2148578868u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // A1 and A2 point at the two stack slots. The slots are re-read right after this call, so
        // anything the callee writes there is what gets used.
        CastlevaniaChronicles_main.func_8001468C(c, m);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.A0 = e.ReadU16(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(4, c.SP + 16u, c.A0);
        }
        // A1 becomes the second argument for the first func_8010D0F0 call. It comes from a global
        // word, and the second call uses the word 4 bytes after it.
        c.A1 = e.ReadU32(c.V0 + 3328u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.V0 + 3328u, c.A1);
        }
        c.V0 = e.ReadU32(c.S2 + 96u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S2 + 96u, c.V0);
        }
        c.S0 = e.ReadU16(c.SP + 18u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(16, c.SP + 18u, c.S0);
        }
        uint temp_at_4 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(4, 4, 16, c.A0, temp_at_4);
        }
        uint temp_at_5 = c.A0;
        // Shifting left 16 and then arithmetically right 17 sign-extends the halfword and halves
        // it, rounding toward minus infinity. For example, 0xFFF6 (-10) gives -5, 7 gives 3, and
        // -7 gives -4.
        c.A0 = (uint)((int)c.A0 >> 17);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(4, 4, 17, c.A0, temp_at_5);
        }
        uint temp_v1_1 = c.V0;
        uint temp_a0 = c.A0;
        // The first func_8010D0F0 input is the current word at S2+96 plus half the first slot
        // value.
        c.A0 = temp_v1_1 + temp_a0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 2, 4, c.A0, temp_v1_1, temp_a0);
        }
        uint temp_at_6 = c.S0;
        c.S0 = c.S0 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(16, 16, 16, c.S0, temp_at_6);
        }
        uint temp_at_7 = c.S0;
        // The second halved value is computed before the first call but used only after it. It
        // sits in S0, a register the MIPS calling convention requires callees to preserve.
        c.S0 = (uint)((int)c.S0 >> 17);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(16, 16, 17, c.S0, temp_at_7);
        }
        c.RA = 2148578912u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_8010D0F0(c, m);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.A1 = e.ReadU32(c.V1 + 3332u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.V1 + 3332u, c.A1);
        }
        // S2+100 is read before the first result is stored at S2+96. The two fields are separate,
        // so this order has no effect on either value.
        c.A0 = e.ReadU32(c.S2 + 100u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S2 + 100u, c.A0);
        }
        // The first call's result is written back only now. It updates S2+96 in place, so S2+96 is
        // both that call's input and its output.
        e.WriteU32(c.S2 + 96u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S2 + 96u, c.V0);
        }
        uint temp_v1_2 = c.A0;
        uint temp_s0 = c.S0;
        c.A0 = temp_v1_2 + temp_s0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 4, 16, c.A0, temp_v1_2, temp_s0);
        }
        c.RA = 2148578936u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_8010D0F0(c, m);
        // The second result replaces S2+100 the same way, using the halved second slot value as
        // the offset.
        e.WriteU32(c.S2 + 100u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S2 + 100u, c.V0);
        }
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // Both branches load V1 with the same mask before diverging, so V1 is set whichever way
        // execution goes.
        if (c.S1 != c.V0)
        {
            c.V1 = 4294965247u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            // Any S1 other than 1 skips the reset and continues directly at func_8010BDE8 with V1
            // holding the mask.
            func_8010BDE8(c, m);
            return;
        }
        c.V1 = 4294965247u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        // This is a byte-wide counter, so the write below wraps 255 to 0.
        c.V0 = e.ReadU8(c.S2 + 10u);
        if (Pgxp.CpuTracking)
        {
            // Byte loads and stores are not given tracked values. Their register or memory
            // location is marked invalid in the tracker instead.
            PgxpCpu.Invalidate(2);
        }
        temp_v1_2 = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v1_2);
        }
        e.WriteU8(c.S2 + 10u, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem((c.S2 + 10u), c.V0);
        }
        c.V0 = e.ReadU32(c.S2 + 144u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S2 + 144u, c.V0);
        }
        // The two fields that were just updated are cleared, so on this path the func_8010D0F0
        // results stored above do not survive.
        e.WriteU32(c.S2 + 96u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.S2 + 96u, 0);
        }
        e.WriteU32(c.S2 + 100u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.S2 + 100u, 0);
        }
        temp_v1_2 = c.V0;
        uint temp_v1_3 = c.V1;
        // The mask 4294965247 has only bit 11 clear, so this clears the 0x800 flag in the word at
        // S2+144 and leaves every other bit alone.
        c.V0 = temp_v1_2 & temp_v1_3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v1_2, temp_v1_3);
        }
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        e.WriteU32(c.S2 + 144u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S2 + 144u, c.V0);
        }
        c.V0 = 2u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU16(c.V1 - 524u, (ushort)(uint)(short)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, (c.V1 - 524u), c.V0);
        }
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = 6u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU16(c.V1 - 538u, (ushort)(uint)(short)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, (c.V1 - 538u), c.V0);
        }
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // V1 becomes a pointer read from a global word. The two bytes it points at are copied into
        // S2+116 and into the global halfword at base+3300.
        c.V1 = e.ReadU32(c.V0 + 31060u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, (c.V0 + 31060u), c.V1);
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // This clears the global halfword that func_8010B70C later compares against 5.
        e.WriteU16(c.V0 + 3324u, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, (c.V0 + 3324u), 0u);
        }
        c.V0 = e.ReadU8(c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        c.A0 = 7u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(4, c.A0);
        }
        e.WriteU32(c.S2 + 116u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S2 + 116u, c.V0);
        }
        c.V1 = e.ReadU8(c.V1 + 1u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // S1 is known to be 1 on this path, so both this halfword and the word at S2+148 receive
        // 1.
        e.WriteU16(c.V0 - 526u, (ushort)(uint)(short)c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(17, (c.V0 - 526u), c.S1);
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        e.WriteU32(c.S2 + 148u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.S2 + 148u, c.S1);
        }
        e.WriteU16(c.V0 + 3300u, (ushort)(uint)(short)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, (c.V0 + 3300u), c.V1);
        }
        c.V0 = 3u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // The byte at S5+3 is set to 3. S5 is taken as given from the caller.
        e.WriteU8(c.S5 + 3u, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem((c.S5 + 3u), c.V0);
        }
        c.RA = 2148579076u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // A0 was set to 7 earlier and is this call's argument. After it returns, control continues
        // at func_8010BDE8, as on the other branch.
        CastlevaniaChronicles_main.func_80015C88(c, m);
        func_8010BDE8(c, m);
    }

    /// <summary>
    /// Performs the same steps as the part of func_8010B5D8 from the S1 test onward, with the same
    /// constants, stores and calls. A change to either copy usually has to be made in both. It
    /// reads only S1, S2 and S5 from the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B67C(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // As in func_8010B5D8, V1 gets the 0x800-clearing mask on both branches, and S1 other than
        // 1 goes straight to func_8010BDE8.
        if (c.S1 != c.V0)
        {
            c.V1 = 4294965247u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            func_8010BDE8(c, m);
            return;
        }
        c.V1 = 4294965247u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        // Increments the byte counter at S2+10, wrapping 255 to 0.
        c.V0 = e.ReadU8(c.S2 + 10u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        uint temp_v1 = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v1);
        }
        e.WriteU8(c.S2 + 10u, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem((c.S2 + 10u), c.V0);
        }
        c.V0 = e.ReadU32(c.S2 + 144u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S2 + 144u, c.V0);
        }
        // Clears the two words at S2+96 and S2+100, then clears bit 11 of the word at S2+144.
        e.WriteU32(c.S2 + 96u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.S2 + 96u, 0);
        }
        e.WriteU32(c.S2 + 100u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.S2 + 100u, 0);
        }
        uint temp_v1_1 = c.V0;
        uint temp_v1_2 = c.V1;
        c.V0 = temp_v1_1 & temp_v1_2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v1_1, temp_v1_2);
        }
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        e.WriteU32(c.S2 + 144u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S2 + 144u, c.V0);
        }
        c.V0 = 2u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU16(c.V1 - 524u, (ushort)(uint)(short)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, (c.V1 - 524u), c.V0);
        }
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = 6u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU16(c.V1 - 538u, (ushort)(uint)(short)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, (c.V1 - 538u), c.V0);
        }
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // Loads a pointer from a global word. Its first byte goes to S2+116, and its second byte
        // goes to the halfword at base+3300.
        c.V1 = e.ReadU32(c.V0 + 31060u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, (c.V0 + 31060u), c.V1);
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        e.WriteU16(c.V0 + 3324u, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, (c.V0 + 3324u), 0u);
        }
        c.V0 = e.ReadU8(c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        c.A0 = 7u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(4, c.A0);
        }
        e.WriteU32(c.S2 + 116u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S2 + 116u, c.V0);
        }
        c.V1 = e.ReadU8(c.V1 + 1u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // S1 is 1 here, so 1 is written to the global halfword and to S2+148.
        e.WriteU16(c.V0 - 526u, (ushort)(uint)(short)c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(17, (c.V0 - 526u), c.S1);
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        e.WriteU32(c.S2 + 148u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.S2 + 148u, c.S1);
        }
        e.WriteU16(c.V0 + 3300u, (ushort)(uint)(short)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, (c.V0 + 3300u), c.V1);
        }
        c.V0 = 3u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU8(c.S5 + 3u, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem((c.S5 + 3u), c.V0);
        }
        c.RA = 2148579076u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // A0 is 7 from the earlier assignment; control then continues at func_8010BDE8.
        CastlevaniaChronicles_main.func_80015C88(c, m);
        func_8010BDE8(c, m);
    }

    /// <summary>
    /// Reads a signed halfword at A1+3324, where A1 comes from the caller, and compares it with 5.
    /// On a mismatch it continues at func_8010B7A8 with V0 preset. On a match it preloads V0, A2
    /// and V1 and continues at func_8010B724.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B70C(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        // The halfword is sign-extended here. The test against 5 gives the same answer either way,
        // since only a bit pattern of exactly 5 matches.
        c.V1 = (uint)(short)e.ReadU16(c.A1 + 3324u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, (c.A1 + 3324u), c.V1);
        }
        c.V0 = 5u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 != c.V0)
        {
            // V0 is loaded with the base constant on the mismatch path too, so func_8010B7A8
            // receives it in V0.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            func_8010B7A8(c, m);
            return;
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.A2 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(6, c.A2);
        }
        // V1 becomes the signed halfword at base+3300, the location the reset paths above fill
        // from the pointed-to data. A2 keeps the base for func_8010B724.
        c.V1 = (uint)(short)e.ReadU16(c.A2 + 3300u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, (c.A2 + 3300u), c.V1);
        }
        func_8010B724(c, m);
    }
}
