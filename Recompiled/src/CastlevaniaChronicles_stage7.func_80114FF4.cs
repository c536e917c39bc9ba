/*
 * Updates a game object whose base address arrives in A0, working on an emulated MIPS CPU state
 * (c) and memory (m) and keeping a 48-byte stack frame in emulated memory for saved registers and
 * scratch slots. A call to func_80027134 gates all the work: a V0 of -1 skips everything.
 * Otherwise the bytes at offsets 2 and 5 choose one of three outcomes: do nothing, mark offset 2
 * with 255, or initialise a block of fields before running the update. The update divides the
 * words at offsets 116 and 120 by 100 and passes each result to func_8001468C. It turns the
 * halfword that call leaves at SP+16 into clamped halfwords at 112 and 114, then moves both words
 * by a step set by halfword 112 and the direction byte at offset 8, wrapping them at fixed bounds.
 * Every register operation is mirrored into PgxpCpu when CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// The object pointer arrives in A0, and all state travels through registers and emulated
    /// memory rather than managed arguments, so callers must load A0 and a usable SP first.
    /// NoInlining keeps this routine a separate .NET method.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80114FF4(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory at run time; any other IMemory makes it throw
        // InvalidCastException. The calls below still receive the original m.
        PSMemory mem = (PSMemory)m;
        // Scratch effective address shared by every load and store. It is recomputed before each
        // access, so no value carries from one use to the next.
        uint ea;

        uint _sp0;
        // Reserves a 48-byte frame. Offsets 16 and 18 are halfword slots whose addresses go to
        // func_8001468C, and offsets 24 through 44 hold the saved S0 to S4 and RA. _sp0 keeps the
        // old SP so the tracker can see both values.
        c.SP = (uint)((_sp0 = (uint)(c.SP)) - (uint)(48));
        // Each CpuTracking block repeats the preceding operation for PgxpCpu using MIPS register
        // numbers: 29 is SP, 31 is RA, 16 to 20 are S0 to S4, 2 and 3 are V0 and V1, and 4 to 7
        // are A0 to A3. When tracking is off these blocks cost only the flag test.
        if (CpuTracking)
        {
            // The tracker gets the immediate as a signed short, -48, together with the new and the
            // old SP.
            PgxpCpu.Addi(29, 29, unchecked((short)(-(int)48)), c.SP, _sp0);
        }
        ea = unchecked((uint)(c.SP + 24));
        // S0 must be stored before the next step overwrites it with the object pointer; the
        // epilogue reloads it from SP+24.
        mem.WriteU32(ea, c.S0);
        if (CpuTracking)
        {
            PgxpCpu.Sw(16, ea, c.S0);
        }
        // From here on S0 holds the object base for the whole body. Every object field below is S0
        // plus a fixed offset, and S0 does not change again until the epilogue.
        c.S0 = c.A0;
        if (CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        ea = unchecked((uint)(c.SP + 44));
        // RA is saved because each call below loads a new return address into it. The epilogue
        // reloads it from SP+44 so the caller's return address survives.
        mem.WriteU32(ea, c.RA);
        if (CpuTracking)
        {
            PgxpCpu.Sw(31, ea, c.RA);
        }
        ea = unchecked((uint)(c.SP + 40));
        // S4 through S1 are saved because the update keeps values in them across both calls to
        // func_8001468C. S4 holds byte 5, S1 the division multiplier, and S3 and S2 the addresses
        // SP+16 and SP+18.
        mem.WriteU32(ea, c.S4);
        if (CpuTracking)
        {
            PgxpCpu.Sw(20, ea, c.S4);
        }
        ea = unchecked((uint)(c.SP + 36));
        mem.WriteU32(ea, c.S3);
        if (CpuTracking)
        {
            PgxpCpu.Sw(19, ea, c.S3);
        }
        ea = unchecked((uint)(c.SP + 32));
        mem.WriteU32(ea, c.S2);
        if (CpuTracking)
        {
            PgxpCpu.Sw(18, ea, c.S2);
        }
        ea = unchecked((uint)(c.SP + 28));
        mem.WriteU32(ea, c.S1);
        if (CpuTracking)
        {
            PgxpCpu.Sw(17, ea, c.S1);
        }
        // RA receives the return address value for this call site before the jump, so a callee
        // that saves and restores RA works with a real value.
        c.RA = (uint)(2148618264);
        if (CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // The result comes back in V0 and is only compared against -1. Because the call may change
        // caller-saved registers, S0 rather than A0 keeps the object pointer.
        CastlevaniaChronicles_main.func_80027134(c, m);
        // -1 acts as a sentinel. When func_80027134 returns it, control goes straight to the
        // epilogue and no object field is read or written.
        c.V1 = unchecked((uint)(-(int)1));
        if (CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        if (c.V0 != (uint)(c.V1))
        {
            // Byte 2 of the object gates all further work; a zero leaves the object untouched.
            ea = unchecked((uint)(c.S0 + 2));
            c.V0 = (uint)(mem.ReadU8(ea));
            // Byte loads call Invalidate on the destination register instead of a load record, and
            // byte stores call InvalidateMem. Halfword and word accesses use Lh, Lw, Sh and Sw
            // instead.
            if (CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 == (uint)(0))
            {
                // V1 is set to 255 on both branches, but only the non-zero branch uses it, as the
                // value stored into byte 2.
                c.V1 = (uint)(255);
                if (CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
            } else
            {
                c.V1 = (uint)(255);
                if (CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                // Byte 5 picks the path. Non-zero means only byte 2 is overwritten with 255; zero
                // means the fields are initialised first.
                ea = unchecked((uint)(c.S0 + 5));
                c.V0 = (uint)(mem.ReadU8(ea));
                if (CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                if (c.V0 != (uint)(0))
                {
                    ea = unchecked((uint)(c.S0 + 2));
                    // In both cases the shared check on byte 5 afterwards decides whether the
                    // update runs.
                    mem.WriteU8(ea, unchecked((byte)(c.V1)));
                    if (CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(ea, c.V1);
                    }
                } else
                {
                    // Initialisation, reached only when byte 5 is zero. It writes 255 to byte 2, 1
                    // to bytes 4 and 16, and 2 to byte 3, sets word 120 to 6400, and zeroes
                    // halfwords 84, 112 and 114, byte 8 and word 116.
                    ea = unchecked((uint)(c.S0 + 2));
                    mem.WriteU8(ea, unchecked((byte)(c.V1)));
                    if (CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(ea, c.V1);
                    }
                    c.V0 = (uint)(1);
                    if (CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    ea = unchecked((uint)(c.S0 + 4));
                    mem.WriteU8(ea, unchecked((byte)(c.V0)));
                    if (CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(ea, c.V0);
                    }
                    // Byte 16 gets the same 1 as byte 4. Bytes 3, 4 and 16 are not read again by
                    // this function.
                    ea = unchecked((uint)(c.S0 + 16));
                    mem.WriteU8(ea, unchecked((byte)(c.V0)));
                    if (CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(ea, c.V0);
                    }
                    c.V0 = (uint)(2);
                    if (CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    ea = unchecked((uint)(c.S0 + 3));
                    mem.WriteU8(ea, unchecked((byte)(c.V0)));
                    if (CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(ea, c.V0);
                    }
                    // 6400 is the starting value of word 120. Word 116 starts at 0, so the two
                    // words begin 6400 apart, and the update moves them by the same step.
                    c.V0 = (uint)(6400);
                    if (CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    ea = unchecked((uint)(c.S0 + 120));
                    mem.WriteU32(ea, c.V0);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sw(2, ea, c.V0);
                    }
                    // V0 is set back to 1 and held through the zeroing stores so the final writes
                    // to word 176 and byte 5 can use it.
                    c.V0 = (uint)(1);
                    if (CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // Clearing byte 8 and word 116 means a freshly initialised object starts in
                    // the increasing direction from 0.
                    ea = unchecked((uint)(c.S0 + 84));
                    mem.WriteU16(ea, unchecked((ushort)(0)));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sh(0, ea, 0);
                    }
                    ea = unchecked((uint)(c.S0 + 5));
                    mem.WriteU8(ea, unchecked((byte)(0)));
                    if (CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(ea, 0);
                    }
                    // Word 176 and byte 5 are each cleared and then set to 1 a few stores later,
                    // so both end this block holding 1. Byte 5 equal to 1 lets the check that
                    // follows run the update in this same call.
                    ea = unchecked((uint)(c.S0 + 176));
                    mem.WriteU32(ea, 0);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sw(0, ea, 0);
                    }
                    ea = unchecked((uint)(c.S0 + 8));
                    mem.WriteU8(ea, unchecked((byte)(0)));
                    if (CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(ea, 0);
                    }
                    ea = unchecked((uint)(c.S0 + 116));
                    mem.WriteU32(ea, 0);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sw(0, ea, 0);
                    }
                    ea = unchecked((uint)(c.S0 + 112));
                    mem.WriteU16(ea, unchecked((ushort)(0)));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sh(0, ea, 0);
                    }
                    ea = unchecked((uint)(c.S0 + 114));
                    mem.WriteU16(ea, unchecked((ushort)(0)));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sh(0, ea, 0);
                    }
                    ea = unchecked((uint)(c.S0 + 176));
                    mem.WriteU32(ea, c.V0);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sw(2, ea, c.V0);
                    }
                    ea = unchecked((uint)(c.S0 + 5));
                    mem.WriteU8(ea, unchecked((byte)(c.V0)));
                    if (CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(ea, c.V0);
                    }
                }
                // S4 takes byte 5 and is kept across the calls. Only a value of exactly 1 runs the
                // update; any other value ends the call after S1 is loaded. Inside the update S4
                // is therefore 1, and that is the value later copied into byte 8.
                ea = unchecked((uint)(c.S0 + 5));
                c.S4 = (uint)(mem.ReadU8(ea));
                if (CpuTracking)
                {
                    PgxpCpu.Invalidate(20);
                }
                c.V0 = (uint)(1);
                if (CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.S4 != (uint)(c.V0))
                {
                    // Both branches load the same upper half into S1. The branch where S4 is not 1
                    // does nothing further with it.
                    c.S1 = (uint)(1374355456);
                    if (CpuTracking)
                    {
                        PgxpCpu.Lui(17, c.S1);
                    }
                } else
                {
                    c.S1 = (uint)(1374355456);
                    if (CpuTracking)
                    {
                        PgxpCpu.Lui(17, c.S1);
                    }
                    ea = unchecked((uint)(c.S0 + 116));
                    c.V0 = (uint)(mem.ReadU32(ea));
                    if (CpuTracking)
                    {
                        PgxpCpu.Lw(2, ea, c.V0);
                    }
                    uint _t0;
                    // S1 becomes 1374389535, used with MULT and an arithmetic shift of HI as a
                    // signed divide: a shift of 5 divides by 100 and a shift of 6 divides by 200.
                    // For 6400, HI is 2048, and 2048 >> 5 is 64.
                    c.S1 = (uint)((_t0 = c.S1) | 34079);
                    if (CpuTracking)
                    {
                        PgxpCpu.Ori(17, 17, 34079, c.S1, _t0);
                    }
                    uint _t1;
                    uint _t2;
                    long _t3;
                    // Signed 64-bit product of word 116 and S1. LO takes the low 32 bits and HI
                    // the high 32 bits; only HI is used below.
                    c.LO = (uint)(_t3 = (long)(int)(_t1 = (uint)(c.V0)) * (long)(int)(_t2 = (uint)(c.S1)));
                    c.HI = (uint)(_t3 >> 32);
                    if (CpuTracking)
                    {
                        PgxpCpu.Mult(2, 17, c.HI, c.LO, _t1, _t2, true);
                    }
                    uint _t4;
                    // S3 and S2 hold SP+16 and SP+18, the frame slots passed to func_8001468C in
                    // A1 and A2. Keeping them in saved registers lets the second call reuse them
                    // after the first call returns.
                    c.S3 = (uint)((_t4 = c.SP) + (uint)(16));
                    if (CpuTracking)
                    {
                        PgxpCpu.Addi(19, 29, 16, c.S3, _t4);
                    }
                    c.A1 = (uint)(c.S3);
                    if (CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    uint _t5;
                    c.S2 = (uint)((_t5 = c.SP) + (uint)(18));
                    if (CpuTracking)
                    {
                        PgxpCpu.Addi(18, 29, 18, c.S2, _t5);
                    }
                    c.A2 = (uint)(c.S2);
                    if (CpuTracking)
                    {
                        PgxpCpu.Move(6, 18, c.A2);
                    }
                    uint _t6;
                    // V0 becomes the sign of word 116: 0 when it is non-negative, -1 when it is
                    // negative. Subtracting it below adds 1 for negative inputs, which turns the
                    // floor from the shift into rounding toward zero.
                    c.V0 = (uint)((int)(_t6 = (uint)(c.V0)) >> 31);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 31, c.V0, _t6);
                    }
                    // A3 still holds this high word when func_8001468C is called, so the callee's
                    // fourth argument register carries it.
                    c.A3 = (uint)(c.HI);
                    if (CpuTracking)
                    {
                        PgxpCpu.Mfhi(7, c.A3, c.HI);
                    }
                    uint _t7;
                    c.V1 = (uint)((int)(_t7 = (uint)(c.A3)) >> 5);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(3, 7, 5, c.V1, _t7);
                    }
                    uint _t8;
                    uint _t9;
                    // V1 is now word 116 divided by 100, rounded toward zero. Example: for -150,
                    // HI is -49, -49 >> 5 is -2, and -2 minus -1 gives -1.
                    c.V1 = (uint)((_t8 = (uint)(c.V1)) - (_t9 = (uint)(c.V0)));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sub(3, 3, 2, c.V1, _t8, _t9);
                    }
                    uint _ta0;
                    // Only the low 8 bits go to the callee in A0, so a quotient of 256 arrives as
                    // 0. A word of 25500 gives 255.
                    c.A0 = (uint)((_ta0 = (uint)(c.V1)) & (uint)(255));
                    if (CpuTracking)
                    {
                        PgxpCpu.Andi(4, 3, 255, c.A0, _ta0);
                    }
                    c.RA = (uint)(2148618444);
                    if (CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // func_8001468C receives the 8-bit value in A0, SP+16 in A1 and SP+18 in A2.
                    // This function reads back only the halfword at SP+16.
                    CastlevaniaChronicles_main.func_8001468C(c, m);
                    ea = unchecked((uint)(c.SP + 16));
                    // The halfword is read unsigned, then shifted left and arithmetically right by
                    // 16, which sign-extends it; 0xFFEC becomes -20.
                    c.V1 = (uint)(mem.ReadU16(ea));
                    if (CpuTracking)
                    {
                        PgxpCpu.Lh(3, ea, c.V1);
                    }
                    uint _tb0;
                    c.V1 = (uint)((_tb0 = (uint)(c.V1)) << 16);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sll(3, 3, 16, c.V1, _tb0);
                    }
                    uint _tc0;
                    c.V0 = (uint)((int)(_tc0 = (uint)(c.V1)) >> 16);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(2, 3, 16, c.V0, _tc0);
                    }
                    uint _td0;
                    uint _te0;
                    long _tf0;
                    // Same multiplier, this time followed by a shift of 6, which gives the SP+16
                    // value divided by 200 and rounded toward zero. Example: 4000 gives HI 1280,
                    // and 1280 >> 6 is 20. For -4000, HI is -1281, which shifts to -21, and the
                    // sign correction makes it -20.
                    c.LO = (uint)(_tf0 = (long)(int)(_td0 = (uint)(c.V0)) * (long)(int)(_te0 = (uint)(c.S1)));
                    c.HI = (uint)(_tf0 >> 32);
                    if (CpuTracking)
                    {
                        PgxpCpu.Mult(2, 17, c.HI, c.LO, _td0, _te0, true);
                    }
                    uint _tg0;
                    // V1 still holds the halfword in its upper 16 bits, so shifting it right by 31
                    // yields the halfword's sign, 0 or -1, for the rounding correction.
                    c.V1 = (uint)((int)(_tg0 = (uint)(c.V1)) >> 31);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(3, 3, 31, c.V1, _tg0);
                    }
                    c.A3 = (uint)(c.HI);
                    if (CpuTracking)
                    {
                        PgxpCpu.Mfhi(7, c.A3, c.HI);
                    }
                    uint _th0;
                    c.V0 = (uint)((int)(_th0 = (uint)(c.A3)) >> 6);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(2, 7, 6, c.V0, _th0);
                    }
                    uint _ti0;
                    uint _tj0;
                    c.V0 = (uint)((_ti0 = (uint)(c.V0)) - (_tj0 = (uint)(c.V1)));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sub(2, 2, 3, c.V0, _ti0, _tj0);
                    }
                    ea = unchecked((uint)(c.S0 + 112));
                    // The quotient is stored to halfword 112 before clamping. The clamps below
                    // rewrite it only when it falls outside -56 to 56.
                    mem.WriteU16(ea, unchecked((ushort)(c.V0)));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sh(2, ea, c.V0);
                    }
                    uint _tk0;
                    c.V0 = (uint)((_tk0 = (uint)(c.V0)) << 16);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 16, c.V0, _tk0);
                    }
                    uint _tl0;
                    c.V0 = (uint)((int)(_tl0 = (uint)(c.V0)) >> 16);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 16, c.V0, _tl0);
                    }
                    uint _tm0;
                    // Upper clamp: a value of 56 or more is replaced with 56, and smaller values
                    // keep what was stored. Example: 70 becomes 56.
                    c.V0 = (uint)((int)(_tm0 = (uint)(c.V0)) < (int)(56) ? 1 : 0);
                    if (CpuTracking)
                    {
                        PgxpCpu.Slti(2, 2, 56, c.V0, _tm0);
                    }
                    if (c.V0 != (uint)(0))
                    {
                        c.V0 = (uint)(56);
                        if (CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else
                    {
                        c.V0 = (uint)(56);
                        if (CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        ea = unchecked((uint)(c.S0 + 112));
                        mem.WriteU16(ea, unchecked((ushort)(c.V0)));
                        if (CpuTracking)
                        {
                            PgxpCpu.Sh(2, ea, c.V0);
                        }
                    }
                    ea = unchecked((uint)(c.S0 + 112));
                    // The value is read back signed. Anything below -55 is rewritten to -56, so
                    // halfword 112 ends in the range -56 to 56 on this path; -56 itself is
                    // rewritten with the same value.
                    c.V0 = (uint)(short)(mem.ReadU16(ea));
                    if (CpuTracking)
                    {
                        PgxpCpu.Lh(2, ea, c.V0);
                    }
                    uint _tn0;
                    c.V0 = (uint)((int)(_tn0 = (uint)(c.V0)) < (int)(-(int)55) ? 1 : 0);
                    if (CpuTracking)
                    {
                        PgxpCpu.Slti(2, 2, unchecked((short)(-(int)55)), c.V0, _tn0);
                    }
                    if (c.V0 == (uint)(0))
                    {
                        c.V0 = unchecked((uint)(-(int)56));
                        if (CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else
                    {
                        c.V0 = unchecked((uint)(-(int)56));
                        if (CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        ea = unchecked((uint)(c.S0 + 112));
                        mem.WriteU16(ea, unchecked((ushort)(c.V0)));
                        if (CpuTracking)
                        {
                            PgxpCpu.Sh(2, ea, c.V0);
                        }
                    }
                    // The same divide-by-100 and call are now applied to word 120. A1 and A2 again
                    // point at SP+16 and SP+18, so the read after this call sees what the second
                    // call leaves at SP+16.
                    ea = unchecked((uint)(c.S0 + 120));
                    c.V0 = (uint)(mem.ReadU32(ea));
                    if (CpuTracking)
                    {
                        PgxpCpu.Lw(2, ea, c.V0);
                    }
                    uint _to0;
                    uint _tp0;
                    long _tq0;
                    c.LO = (uint)(_tq0 = (long)(int)(_to0 = (uint)(c.V0)) * (long)(int)(_tp0 = (uint)(c.S1)));
                    c.HI = (uint)(_tq0 >> 32);
                    if (CpuTracking)
                    {
                        PgxpCpu.Mult(2, 17, c.HI, c.LO, _to0, _tp0, true);
                    }
                    c.A1 = (uint)(c.S3);
                    if (CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.A2 = (uint)(c.S2);
                    if (CpuTracking)
                    {
                        PgxpCpu.Move(6, 18, c.A2);
                    }
                    uint _tr0;
                    c.V0 = (uint)((int)(_tr0 = (uint)(c.V0)) >> 31);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 31, c.V0, _tr0);
                    }
                    c.A3 = (uint)(c.HI);
                    if (CpuTracking)
                    {
                        PgxpCpu.Mfhi(7, c.A3, c.HI);
                    }
                    uint _ts0;
                    c.V1 = (uint)((int)(_ts0 = (uint)(c.A3)) >> 5);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(3, 7, 5, c.V1, _ts0);
                    }
                    uint _tt0;
                    uint _tu0;
                    c.V1 = (uint)((_tt0 = (uint)(c.V1)) - (_tu0 = (uint)(c.V0)));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sub(3, 3, 2, c.V1, _tt0, _tu0);
                    }
                    uint _tv0;
                    c.A0 = (uint)((_tv0 = (uint)(c.V1)) & (uint)(255));
                    if (CpuTracking)
                    {
                        PgxpCpu.Andi(4, 3, 255, c.A0, _tv0);
                    }
                    // Return address value for the second call site.
                    c.RA = (uint)(2148618576);
                    if (CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_8001468C(c, m);
                    ea = unchecked((uint)(c.SP + 16));
                    c.V1 = (uint)(mem.ReadU16(ea));
                    if (CpuTracking)
                    {
                        PgxpCpu.Lh(3, ea, c.V1);
                    }
                    uint _tw0;
                    c.V1 = (uint)((_tw0 = (uint)(c.V1)) << 16);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sll(3, 3, 16, c.V1, _tw0);
                    }
                    uint _tx0;
                    c.V0 = (uint)((int)(_tx0 = (uint)(c.V1)) >> 16);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(2, 3, 16, c.V0, _tx0);
                    }
                    uint _ty0;
                    uint _tz0;
                    long _ua0;
                    c.LO = (uint)(_ua0 = (long)(int)(_ty0 = (uint)(c.V0)) * (long)(int)(_tz0 = (uint)(c.S1)));
                    c.HI = (uint)(_ua0 >> 32);
                    if (CpuTracking)
                    {
                        PgxpCpu.Mult(2, 17, c.HI, c.LO, _ty0, _tz0, true);
                    }
                    uint _ub0;
                    c.V1 = (uint)((int)(_ub0 = (uint)(c.V1)) >> 31);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(3, 3, 31, c.V1, _ub0);
                    }
                    c.A3 = (uint)(c.HI);
                    if (CpuTracking)
                    {
                        PgxpCpu.Mfhi(7, c.A3, c.HI);
                    }
                    uint _uc0;
                    c.V0 = (uint)((int)(_uc0 = (uint)(c.A3)) >> 6);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(2, 7, 6, c.V0, _uc0);
                    }
                    uint _ud0;
                    uint _ue0;
                    c.V0 = (uint)((_ud0 = (uint)(c.V0)) - (_ue0 = (uint)(c.V1)));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sub(2, 2, 3, c.V0, _ud0, _ue0);
                    }
                    // The result for word 120 goes to halfword 114. Unlike halfword 112, it gets
                    // only an upper clamp: 61 or more becomes 60, and no lower bound is applied.
                    ea = unchecked((uint)(c.S0 + 114));
                    mem.WriteU16(ea, unchecked((ushort)(c.V0)));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sh(2, ea, c.V0);
                    }
                    uint _uf0;
                    c.V0 = (uint)((_uf0 = (uint)(c.V0)) << 16);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 16, c.V0, _uf0);
                    }
                    uint _ug0;
                    c.V0 = (uint)((int)(_ug0 = (uint)(c.V0)) >> 16);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 16, c.V0, _ug0);
                    }
                    uint _uh0;
                    c.V0 = (uint)((int)(_uh0 = (uint)(c.V0)) < (int)(61) ? 1 : 0);
                    if (CpuTracking)
                    {
                        PgxpCpu.Slti(2, 2, 61, c.V0, _uh0);
                    }
                    if (c.V0 != (uint)(0))
                    {
                        c.V0 = (uint)(60);
                        if (CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else
                    {
                        c.V0 = (uint)(60);
                        if (CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        ea = unchecked((uint)(c.S0 + 114));
                        mem.WriteU16(ea, unchecked((ushort)(c.V0)));
                        if (CpuTracking)
                        {
                            PgxpCpu.Sh(2, ea, c.V0);
                        }
                    }
                    // Byte 8 acts as a direction flag. 0 selects the increasing move further below
                    // and any non-zero value selects the decreasing one. The two checks that
                    // follow can flip it based on word 116 before the move.
                    ea = unchecked((uint)(c.S0 + 8));
                    c.V0 = (uint)(mem.ReadU8(ea));
                    if (CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    if (c.V0 == (uint)(0))
                    {
                        ea = unchecked((uint)(c.S0 + 116));
                        c.V0 = (uint)(mem.ReadU32(ea));
                        if (CpuTracking)
                        {
                            PgxpCpu.Lw(2, ea, c.V0);
                        }
                        uint _ui0;
                        uint _uj0;
                        // Subtracting 3200 and comparing unsigned against 3200 tests 3200 <= word
                        // 116 <= 6399 in one compare, because values below 3200 wrap to huge
                        // unsigned numbers. Example: 5000 gives 1800, which passes; 100 wraps to
                        // 4294964196, which fails.
                        c.V0 = (uint)((_ui0 = (uint)(c.V0)) - (_uj0 = (uint)(3200)));
                        if (CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, unchecked((short)(-(int)3200)), c.V0, _ui0);
                        }
                        uint _uk0;
                        c.V0 = (uint)(((_uk0 = (uint)(c.V0)) < (uint)(3200) ? 1 : 0));
                        if (CpuTracking)
                        {
                            PgxpCpu.Sltiu(2, 2, 3200, c.V0, _uk0);
                        }
                        if (c.V0 != (uint)(0))
                        {
                            ea = unchecked((uint)(c.S0 + 8));
                            // S4 is 1 on this path, so this sets the flag to 1.
                            mem.WriteU8(ea, unchecked((byte)(c.S4)));
                            if (CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(ea, c.S4);
                            }
                        }
                    }
                    // Byte 8 is read again so a flag just set to 1 is seen here. With word 116
                    // inside 3200 to 6399 the range test below cannot match, so a flag set in this
                    // call is not cleared in the same call.
                    ea = unchecked((uint)(c.S0 + 8));
                    c.V1 = (uint)(mem.ReadU8(ea));
                    if (CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    c.V0 = (uint)(1);
                    if (CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 == (uint)(c.V0))
                    {
                        ea = unchecked((uint)(c.S0 + 116));
                        c.V0 = (uint)(mem.ReadU32(ea));
                        if (CpuTracking)
                        {
                            PgxpCpu.Lw(2, ea, c.V0);
                        }
                        uint _ul0;
                        uint _um0;
                        // The same unsigned range test, now for 19201 <= word 116 <= 22400. Inside
                        // that range the flag is cleared to 0.
                        c.V0 = (uint)((_ul0 = (uint)(c.V0)) - (_um0 = (uint)(19201)));
                        if (CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, unchecked((short)(-(int)19201)), c.V0, _ul0);
                        }
                        uint _un0;
                        c.V0 = (uint)(((_un0 = (uint)(c.V0)) < (uint)(3200) ? 1 : 0));
                        if (CpuTracking)
                        {
                            PgxpCpu.Sltiu(2, 2, 3200, c.V0, _un0);
                        }
                        if (c.V0 != (uint)(0))
                        {
                            ea = unchecked((uint)(c.S0 + 8));
                            mem.WriteU8(ea, unchecked((byte)(0)));
                            if (CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(ea, 0);
                            }
                        }
                    }
                    ea = unchecked((uint)(c.S0 + 8));
                    c.V0 = (uint)(mem.ReadU8(ea));
                    if (CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    // Builds the step, 88 minus the absolute value of halfword 112. The halfword
                    // is copied to SP+16, and when it is negative its negation is written there,
                    // so SP+16 holds the absolute value in both cases.
                    if (c.V0 == (uint)(0))
                    {
                        ea = unchecked((uint)(c.S0 + 112));
                        c.V0 = (uint)(mem.ReadU16(ea));
                        if (CpuTracking)
                        {
                            PgxpCpu.Lh(2, ea, c.V0);
                        }
                        ea = unchecked((uint)(c.SP + 16));
                        mem.WriteU16(ea, unchecked((ushort)(c.V0)));
                        if (CpuTracking)
                        {
                            PgxpCpu.Sh(2, ea, c.V0);
                        }
                        uint _uo0;
                        c.V0 = (uint)((_uo0 = (uint)(c.V0)) << 16);
                        if (CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 16, c.V0, _uo0);
                        }
                        uint _up0;
                        c.V0 = (uint)((int)(_up0 = (uint)(c.V0)) >> 16);
                        if (CpuTracking)
                        {
                            PgxpCpu.Sra(2, 2, 16, c.V0, _up0);
                        }
                        // For a non-negative value the negation in V0 is never stored, and the
                        // next load replaces it, so SP+16 keeps the original value. Example: -20
                        // is stored back as 20, while 20 stays 20.
                        if ((int)(c.V0) >= 0)
                        {
                            uint _uq0;
                            uint _ur0;
                            c.V0 = (uint)((_uq0 = (uint)(0)) - (_ur0 = (uint)(c.V0)));
                            if (CpuTracking)
                            {
                                PgxpCpu.Sub(2, 0, 2, c.V0, _uq0, _ur0);
                            }
                        } else
                        {
                            uint _us0;
                            uint _ut0;
                            c.V0 = (uint)((_us0 = (uint)(0)) - (_ut0 = (uint)(c.V0)));
                            if (CpuTracking)
                            {
                                PgxpCpu.Sub(2, 0, 2, c.V0, _us0, _ut0);
                            }
                            ea = unchecked((uint)(c.SP + 16));
                            mem.WriteU16(ea, unchecked((ushort)(c.V0)));
                            if (CpuTracking)
                            {
                                PgxpCpu.Sh(2, ea, c.V0);
                            }
                        }
                        ea = unchecked((uint)(c.S0 + 116));
                        c.V0 = (uint)(mem.ReadU32(ea));
                        if (CpuTracking)
                        {
                            PgxpCpu.Lw(2, ea, c.V0);
                        }
                        ea = unchecked((uint)(c.SP + 16));
                        // A0 is the absolute value, at most 56 because halfword 112 was clamped
                        // above, so the step of 88 minus A0 lies between 32 and 88.
                        c.A0 = (uint)(short)(mem.ReadU16(ea));
                        if (CpuTracking)
                        {
                            PgxpCpu.Lh(4, ea, c.A0);
                        }
                        ea = unchecked((uint)(c.S0 + 120));
                        c.V1 = (uint)(mem.ReadU32(ea));
                        if (CpuTracking)
                        {
                            PgxpCpu.Lw(3, ea, c.V1);
                        }
                        uint _uu0;
                        uint _uv0;
                        // With flag 0, both words grow by the same step. Example: a halfword 112
                        // of 20 gives a step of 68, so words of 0 and 6400 become 68 and 6468.
                        c.V0 = ((_uu0 = (uint)(c.V0)) + (_uv0 = (uint)(88)));
                        if (CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 88, c.V0, _uu0);
                        }
                        uint _uw0;
                        uint _ux0;
                        c.V0 = (uint)((_uw0 = (uint)(c.V0)) - (_ux0 = (uint)(c.A0)));
                        if (CpuTracking)
                        {
                            PgxpCpu.Sub(2, 2, 4, c.V0, _uw0, _ux0);
                        }
                        uint _uy0;
                        uint _uz0;
                        c.V1 = ((_uy0 = (uint)(c.V1)) + (_uz0 = (uint)(88)));
                        if (CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, 88, c.V1, _uy0);
                        }
                        uint _va0;
                        uint _vb0;
                        c.V1 = (uint)((_va0 = (uint)(c.V1)) - (_vb0 = (uint)(c.A0)));
                        if (CpuTracking)
                        {
                            PgxpCpu.Sub(3, 3, 4, c.V1, _va0, _vb0);
                        }
                    } else
                    {
                        ea = unchecked((uint)(c.S0 + 112));
                        c.V0 = (uint)(mem.ReadU16(ea));
                        if (CpuTracking)
                        {
                            PgxpCpu.Lh(2, ea, c.V0);
                        }
                        ea = unchecked((uint)(c.SP + 16));
                        mem.WriteU16(ea, unchecked((ushort)(c.V0)));
                        if (CpuTracking)
                        {
                            PgxpCpu.Sh(2, ea, c.V0);
                        }
                        uint _vc0;
                        c.V0 = (uint)((_vc0 = (uint)(c.V0)) << 16);
                        if (CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 16, c.V0, _vc0);
                        }
                        uint _vd0;
                        c.V0 = (uint)((int)(_vd0 = (uint)(c.V0)) >> 16);
                        if (CpuTracking)
                        {
                            PgxpCpu.Sra(2, 2, 16, c.V0, _vd0);
                        }
                        if ((int)(c.V0) >= 0)
                        {
                            uint _ve0;
                            uint _vf0;
                            c.V0 = (uint)((_ve0 = (uint)(0)) - (_vf0 = (uint)(c.V0)));
                            if (CpuTracking)
                            {
                                PgxpCpu.Sub(2, 0, 2, c.V0, _ve0, _vf0);
                            }
                        } else
                        {
                            uint _vg0;
                            uint _vh0;
                            c.V0 = (uint)((_vg0 = (uint)(0)) - (_vh0 = (uint)(c.V0)));
                            if (CpuTracking)
                            {
                                PgxpCpu.Sub(2, 0, 2, c.V0, _vg0, _vh0);
                            }
                            ea = unchecked((uint)(c.SP + 16));
                            mem.WriteU16(ea, unchecked((ushort)(c.V0)));
                            if (CpuTracking)
                            {
                                PgxpCpu.Sh(2, ea, c.V0);
                            }
                        }
                        ea = unchecked((uint)(c.S0 + 116));
                        c.V0 = (uint)(mem.ReadU32(ea));
                        if (CpuTracking)
                        {
                            PgxpCpu.Lw(2, ea, c.V0);
                        }
                        ea = unchecked((uint)(c.SP + 16));
                        c.A0 = (uint)(short)(mem.ReadU16(ea));
                        if (CpuTracking)
                        {
                            PgxpCpu.Lh(4, ea, c.A0);
                        }
                        ea = unchecked((uint)(c.S0 + 120));
                        c.V1 = (uint)(mem.ReadU32(ea));
                        if (CpuTracking)
                        {
                            PgxpCpu.Lw(3, ea, c.V1);
                        }
                        uint _vi0;
                        uint _vj0;
                        // With any non-zero flag, both words shrink by the same step: 88 is
                        // subtracted and the absolute value added back. Example: a halfword 112 of
                        // -20 turns 25500 and 6400 into 25432 and 6332.
                        c.V0 = ((_vi0 = (uint)(c.V0)) - (_vj0 = (uint)(88)));
                        if (CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, unchecked((short)(-(int)88)), c.V0, _vi0);
                        }
                        uint _vk0;
                        uint _vl0;
                        c.V0 = ((_vk0 = (uint)(c.V0)) + (_vl0 = (uint)(c.A0)));
                        if (CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 4, c.V0, _vk0, _vl0);
                        }
                        uint _vm0;
                        uint _vn0;
                        c.V1 = ((_vm0 = (uint)(c.V1)) - (_vn0 = (uint)(88)));
                        if (CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, unchecked((short)(-(int)88)), c.V1, _vm0);
                        }
                        uint _vo0;
                        uint _vp0;
                        c.V1 = ((_vo0 = (uint)(c.V1)) + (_vp0 = (uint)(c.A0)));
                        if (CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 4, c.V1, _vo0, _vp0);
                        }
                    }
                    ea = unchecked((uint)(c.S0 + 116));
                    // Both words are written on either branch, so the move keeps their difference;
                    // only the wrap resets below change it.
                    mem.WriteU32(ea, c.V0);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sw(2, ea, c.V0);
                    }
                    ea = unchecked((uint)(c.S0 + 120));
                    mem.WriteU32(ea, c.V1);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sw(3, ea, c.V1);
                    }
                    ea = unchecked((uint)(c.S0 + 8));
                    c.V0 = (uint)(mem.ReadU8(ea));
                    if (CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    // With flag 0, once word 116 reaches 25600 or more as a signed value, the pair
                    // resets to 0 and 6400.
                    if (c.V0 == (uint)(0))
                    {
                        ea = unchecked((uint)(c.S0 + 116));
                        c.V0 = (uint)(mem.ReadU32(ea));
                        if (CpuTracking)
                        {
                            PgxpCpu.Lw(2, ea, c.V0);
                        }
                        uint _vq0;
                        c.V0 = (uint)((int)(_vq0 = (uint)(c.V0)) < (int)(25600) ? 1 : 0);
                        if (CpuTracking)
                        {
                            PgxpCpu.Slti(2, 2, 25600, c.V0, _vq0);
                        }
                        // 6400 is loaded on both paths, but only the reset path stores it, into
                        // word 120.
                        if (c.V0 != (uint)(0))
                        {
                            c.V0 = (uint)(6400);
                            if (CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        } else
                        {
                            c.V0 = (uint)(6400);
                            if (CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            ea = unchecked((uint)(c.S0 + 116));
                            mem.WriteU32(ea, 0);
                            if (CpuTracking)
                            {
                                PgxpCpu.Sw(0, ea, 0);
                            }
                            ea = unchecked((uint)(c.S0 + 120));
                            mem.WriteU32(ea, c.V0);
                            if (CpuTracking)
                            {
                                PgxpCpu.Sw(2, ea, c.V0);
                            }
                        }
                    }
                    ea = unchecked((uint)(c.S0 + 8));
                    c.V1 = (uint)(mem.ReadU8(ea));
                    if (CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    c.V0 = (uint)(1);
                    if (CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // With the flag exactly 1, once word 116 drops to 0 or below, the pair resets
                    // to 25500 and 6400. A flag holding any value other than 0 or 1 still moves
                    // the words down but triggers neither reset.
                    if (c.V1 == (uint)(c.V0))
                    {
                        ea = unchecked((uint)(c.S0 + 116));
                        c.V0 = (uint)(mem.ReadU32(ea));
                        if (CpuTracking)
                        {
                            PgxpCpu.Lw(2, ea, c.V0);
                        }
                        if ((int)(c.V0) > (int)(0))
                        {
                            c.V0 = (uint)(25500);
                            if (CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        } else
                        {
                            c.V0 = (uint)(25500);
                            if (CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            ea = unchecked((uint)(c.S0 + 116));
                            mem.WriteU32(ea, c.V0);
                            if (CpuTracking)
                            {
                                PgxpCpu.Sw(2, ea, c.V0);
                            }
                            c.V0 = (uint)(6400);
                            if (CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            ea = unchecked((uint)(c.S0 + 120));
                            mem.WriteU32(ea, c.V0);
                            if (CpuTracking)
                            {
                                PgxpCpu.Sw(2, ea, c.V0);
                            }
                        }
                    }
                }
            }
        }
        // Every path reaches this epilogue, including the -1 sentinel and the zero byte 2 cases.
        // It reloads RA and S4 down to S0 from the slots written at entry.
        c.RA = (uint)(mem.ReadU32(ea = unchecked((uint)(c.SP + 44))));
        if (CpuTracking)
        {
            PgxpCpu.Lw(31, ea, c.RA);
        }
        ea = unchecked((uint)(c.SP + 40));
        c.S4 = (uint)(mem.ReadU32(ea));
        if (CpuTracking)
        {
            PgxpCpu.Lw(20, ea, c.S4);
        }
        ea = unchecked((uint)(c.SP + 36));
        c.S3 = (uint)(mem.ReadU32(ea));
        if (CpuTracking)
        {
            PgxpCpu.Lw(19, ea, c.S3);
        }
        ea = unchecked((uint)(c.SP + 32));
        c.S2 = (uint)(mem.ReadU32(ea));
        if (CpuTracking)
        {
            PgxpCpu.Lw(18, ea, c.S2);
        }
        ea = unchecked((uint)(c.SP + 28));
        c.S1 = (uint)(mem.ReadU32(ea));
        if (CpuTracking)
        {
            PgxpCpu.Lw(17, ea, c.S1);
        }
        ea = unchecked((uint)(c.SP + 24));
        c.S0 = (uint)(mem.ReadU32(ea));
        if (CpuTracking)
        {
            PgxpCpu.Lw(16, ea, c.S0);
        }
        uint _vr0;
        // Releasing the 48-byte frame returns SP to its value on entry. V0 and V1 keep whatever
        // the last step put in them.
        c.SP = (uint)((_vr0 = (uint)(c.SP)) + (uint)(48));
        if (CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 48, c.SP, _vr0);
        }
        return;
    }
}
