/*
 * Draws a rectangle-shaped flat quad whose gray shade comes from fields of the object at a0. It is
 * one routine translated from MIPS machine code, working on a CpuContext register file and
 * emulated memory. Registers are copied into locals and, around each of the three calls, written
 * back to the context and reloaded, because callees see only the context. The quad is built in the
 * stack frame at sp+16, sized from two halfwords of a global block, and passed with a 20-byte
 * table entry chosen by a global index word. Each step is mirrored into PGXP tracking when
 * Pgxp.CpuTracking is on, using MIPS register numbers (29 sp, 31 ra, 16 s0, 17 s1).
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Entry expects c.A0 to point at the object whose byte at offset 5 and halfword at offset
        /// 86 pick the shade, and c.SP to leave 64 writable bytes of emulated memory below it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106BF8(CpuContext c, IMemory m)
        {
            // The IMemory must be a PSMemory; any other implementation makes this cast throw
            // InvalidCastException.
            PSMemory p = (PSMemory)m;
            uint s0 = 0;
            uint s1 = 0;
            uint a0 = 0;
            uint v0 = 0;
            uint v1 = 0;
            uint t6 = 0;
            uint t7 = 0;
            uint t8 = 0;
            uint t9 = 0;
            uint a1 = 0;
            uint a2 = 0;
            uint a3 = 0;
            uint sp = 0;
            uint ra = 0;
            // Locals shadow the context registers and are synced back to c only right before each
            // call and at the end, so a change to a local is invisible to callees until then.
            s0 = c.S0;
            s1 = c.S1;
            a0 = c.A0;
            v0 = c.V0;
            v1 = c.V1;
            t6 = c.T6;
            t7 = c.T7;
            t8 = c.T8;
            t9 = c.T9;
            a1 = c.A1;
            a2 = c.A2;
            a3 = c.A3;
            sp = c.SP;
            ra = c.RA;
            // Opens a 64-byte frame: ra, s1 and s0 go to sp+56, +52 and +48, and sp+16 through
            // sp+39 holds the 24-byte primitive built below.
            sp = sp - 64;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(-64)), sp, c.SP);
            }
            // ra is overwritten with a return address before each call and s0/s1 are reused here,
            // so all three are saved for the epilogue.
            p.WriteU32(sp + 56, ra = ra);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, sp + 56, ra);
            }
            p.WriteU32(sp + 52, s1 = s1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, sp + 52, s1);
            }
            p.WriteU32(sp + 48, s0 = s0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, sp + 48, s0);
            }
            // v1 selects the shade: 3 gives full 255, while 2 or 4 scale the halfword at a0+86.
            v1 = p.ReadU8((a0 + 5));
            if (Pgxp.CpuTracking)
            {
                // A byte load carries no PGXP position data, so register 3 (v1) loses its tracked
                // value instead of getting one.
                PgxpCpu.Invalidate(3);
            }
            v0 = 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, v0);
            }
            bool clampFull = false;
            // Value 3 takes full intensity without reading a0+86.
            if (v1 == v0)
            {
                uint _t = v1;
                v0 = (uint)(((int)v1 < 4) ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 3, unchecked((short)4), v0, _t);
                }
                clampFull = true;
            }
            else
            {
                {
                    uint _t = v1;
                    // v0 = 1 when v1 < 4 (signed). The branches below turn this into the value
                    // compared with v1: 2 for v1 below 4 and 4 for v1 of 4 or more. So only v1 ==
                    // 2 or v1 == 4 reach the scaling path.
                    v0 = (uint)(((int)v1 < 4) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, unchecked((short)4), v0, _t);
                    }
                }
                if (v0 == 0)
                {
                    // The 2 is replaced at once by 4, following the two instructions in their
                    // order; only the 4 is compared.
                    v0 = 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, v0);
                    }
                    v0 = 4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, v0);
                    }
                }
                else
                {
                    v0 = 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, v0);
                    }
                }
                if (v1 == v0)
                {
                    // ReadU16 zero-extends, so the halfword is 0..65535 and s0 = value*4 is never
                    // negative. For example, 40 gives 160, which passes; 64 gives 256, which fails
                    // s0 < 256 and is clamped.
                    v0 = p.ReadU16((a0 + 86));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, a0 + 86, v0);
                    }
                    {
                        uint _t = v0;
                        s0 = v0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(16, 2, 2, s0, _t);
                        }
                    }
                    {
                        uint _t = s0;
                        v0 = (uint)(((int)s0 < (int)256) ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 16, unchecked((short)256), v0, _t);
                        }
                    }
                    clampFull = v0 == 0;
                }
            }
            // The shade is capped at 255 because it is stored into single bytes below; without the
            // cap, 100*4 = 400 would truncate to 144.
            if (clampFull)
            {
                s0 = 255;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(16, s0);
                }
            }
            // a0 points SetPolyF4 at the packet buffer. In the PsyQ POLY_F4 layout this sets the
            // header and the code byte at sp+23, which is why the color and code writes come after
            // the call.
            a0 = sp + 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, unchecked((short)16), a0, sp);
            }
            // ra is given the guest return address the callee expects to see; the C# call itself
            // returns here either way.
            ra = 2148559968;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, ra);
            }
            c.S0 = s0;
            c.S1 = s1;
            c.A0 = a0;
            c.V0 = v0;
            c.V1 = v1;
            c.T6 = t6;
            c.T7 = t7;
            c.T8 = t8;
            c.T9 = t9;
            c.A1 = a1;
            c.A2 = a2;
            c.A3 = a3;
            c.SP = sp;
            c.RA = ra;
            CastlevaniaChronicles_main.SetPolyF4(c, m);
            s0 = c.S0;
            s1 = c.S1;
            a0 = c.A0;
            v0 = c.V0;
            v1 = c.V1;
            t6 = c.T6;
            t7 = c.T7;
            t8 = c.T8;
            t9 = c.T9;
            a1 = c.A1;
            a2 = c.A2;
            a3 = c.A3;
            sp = c.SP;
            ra = c.RA;
            // a0 is set to the packet again, since the callee may have changed A0 in the context.
            a0 = sp + 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, unchecked((short)16), a0, sp);
            }
            // s1 holds the upper address half used for the index word at s1-28112 and, through s0,
            // for the table base at that upper half minus 7128.
            s1 = 2147876864;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(17, s1);
            }
            a2 = 12;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, a2);
            }
            // The same shade goes into packet offsets 4, 5 and 6 (r0, g0, b0 in POLY_F4), so the
            // quad is gray: s0 = 160 gives color (160,160,160).
            p.WriteU8(sp + 20, (byte)s0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(sp + 20, s0);
            }
            p.WriteU8(sp + 21, (byte)s0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(sp + 21, s0);
            }
            p.WriteU8(sp + 22, (byte)s0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(sp + 22, s0);
            }
            s0 = 2147876864;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(16, s0);
            }
            // v0 is the global index word that picks the table entry; it is read again after
            // GsSortPoly rather than kept in a register.
            v0 = p.ReadU32((s1 - 28112));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, s1 - 28112, v0);
            }
            // The code byte set by SetPolyF4 is read back so bit 1 can be ORed in; in the POLY_F4
            // format that bit marks the primitive semi-transparent.
            v1 = p.ReadU8((sp + 23));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            {
                uint _t = s0;
                s0 = s0 - 7128;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, unchecked((short)(-7128)), s0, _t);
                }
            }
            // Vertex words: x0, y0, y1 and x2 are zero, x1 and x3 get a3, and y2 and y3 get v0.
            // This gives the corners (0,0), (a3,0), (0,v0) and (a3,v0).
            p.WriteU16(sp + 24, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, sp + 24, 0);
            }
            p.WriteU16(sp + 26, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, sp + 26, 0);
            }
            p.WriteU16(sp + 30, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, sp + 30, 0);
            }
            p.WriteU16(sp + 32, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, sp + 32, 0);
            }
            {
                uint _t = v0;
                // a1 = index*20 + s0, computed as (v0*4 + v0)*4. Index 1 gives s0+20 and index 2
                // gives s0+40, so the table holds 20-byte entries.
                a1 = v0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 2, 2, a1, _t);
                }
            }
            {
                uint _l = a1;
                uint _t = v0;
                a1 = a1 + v0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(5, 5, 2, a1, _l, _t);
                }
            }
            {
                uint _t = a1;
                a1 = a1 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 5, 2, a1, _t);
                }
            }
            {
                uint _l = a1;
                uint _t = s0;
                a1 = a1 + s0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(5, 5, 16, a1, _l, _t);
                }
            }
            // v0 is the address of a global block whose signed halfwords at +4 and +6 become the
            // quad's x extent and y extent.
            v0 = 2148073472;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, v0);
            }
            {
                uint _t = v0;
                v0 = v0 + 31680;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)31680), v0, _t);
                }
            }
            // Both halfwords are sign-extended through short, so a value above 32767 becomes
            // negative here; the 16-bit stores below truncate them back to the same bits.
            a3 = (uint)(short)p.ReadU16((v0 + 4));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(7, v0 + 4, a3);
            }
            v0 = (uint)(short)p.ReadU16((v0 + 6));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, v0 + 6, v0);
            }
            {
                uint _t = v1;
                v1 = v1 | 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(3, 3, 2, v1, _t);
                }
            }
            p.WriteU8(sp + 23, (byte)v1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(sp + 23, v1);
            }
            p.WriteU16(sp + 28, (ushort)a3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(7, sp + 28, a3);
            }
            p.WriteU16(sp + 34, (ushort)v0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, sp + 34, v0);
            }
            p.WriteU16(sp + 36, (ushort)a3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(7, sp + 36, a3);
            }
            p.WriteU16(sp + 38, (ushort)v0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, sp + 38, v0);
            }
            ra = 2148560084;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, ra);
            }
            c.S0 = s0;
            c.S1 = s1;
            c.A0 = a0;
            c.V0 = v0;
            c.V1 = v1;
            c.T6 = t6;
            c.T7 = t7;
            c.T8 = t8;
            c.T9 = t9;
            c.A1 = a1;
            c.A2 = a2;
            c.A3 = a3;
            c.SP = sp;
            c.RA = ra;
            // GsSortPoly receives a0 = the packet at sp+16, a1 = the selected 20-byte entry and a2
            // = 12.
            CastlevaniaChronicles_main.GsSortPoly(c, m);
            s0 = c.S0;
            s1 = c.S1;
            a0 = c.A0;
            v0 = c.V0;
            v1 = c.V1;
            t6 = c.T6;
            t7 = c.T7;
            t8 = c.T8;
            t9 = c.T9;
            a1 = c.A1;
            a2 = c.A2;
            a3 = c.A3;
            sp = c.SP;
            ra = c.RA;
            // Arguments for func_8004EAD8: a0 = the entry recomputed as index*20 + s0 from the
            // reloaded index word, a1 = 12 and a2 = 1. s0 and s1 are used as read back from the
            // context, so they must come back from GsSortPoly unchanged for these addresses to
            // match.
            a1 = 12;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, a1);
            }
            v0 = p.ReadU32((s1 - 28112));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, s1 - 28112, v0);
            }
            a2 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, a2);
            }
            {
                uint _t = v0;
                a0 = v0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 2, 2, a0, _t);
                }
            }
            {
                uint _l = a0;
                uint _t = v0;
                a0 = a0 + v0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 2, a0, _l, _t);
                }
            }
            {
                uint _t = a0;
                a0 = a0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 2, a0, _t);
                }
            }
            {
                uint _l = a0;
                uint _t = s0;
                a0 = a0 + s0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 16, a0, _l, _t);
                }
            }
            ra = 2148560116;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, ra);
            }
            c.S0 = s0;
            c.S1 = s1;
            c.A0 = a0;
            c.V0 = v0;
            c.V1 = v1;
            c.T6 = t6;
            c.T7 = t7;
            c.T8 = t8;
            c.T9 = t9;
            c.A1 = a1;
            c.A2 = a2;
            c.A3 = a3;
            c.SP = sp;
            c.RA = ra;
            CastlevaniaChronicles_main.func_8004EAD8(c, m);
            s0 = c.S0;
            s1 = c.S1;
            a0 = c.A0;
            v0 = c.V0;
            v1 = c.V1;
            t6 = c.T6;
            t7 = c.T7;
            t8 = c.T8;
            t9 = c.T9;
            a1 = c.A1;
            a2 = c.A2;
            a3 = c.A3;
            sp = c.SP;
            ra = c.RA;
            // The epilogue restores ra, s1 and s0 from the frame and pops 64 bytes, so the caller
            // gets its own values of these four registers back; the other registers keep what the
            // last call left in them.
            ra = p.ReadU32((sp + 56));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, sp + 56, ra);
            }
            s1 = p.ReadU32((sp + 52));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, sp + 52, s1);
            }
            s0 = p.ReadU32((sp + 48));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, sp + 48, s0);
            }
            sp = sp + 64;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)64), sp, sp - 64);
            }
            // This final write-back publishes the restored registers to the context, which is the
            // only way the caller sees them.
            c.S0 = s0;
            c.S1 = s1;
            c.A0 = a0;
            c.V0 = v0;
            c.V1 = v1;
            c.T6 = t6;
            c.T7 = t7;
            c.T8 = t8;
            c.T9 = t9;
            c.A1 = a1;
            c.A2 = a2;
            c.A3 = a3;
            c.SP = sp;
            c.RA = ra;
        }
    }

}
