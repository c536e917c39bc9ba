/*
 * Updates one object record addressed by A3, plus several halfword and word slots at fixed offsets
 * below the global base 2148663296, and picks between two setups by the size of the negated
 * incoming V0. func_801066A0 is the entry point. func_801066D8 and func_8010670C repeat the tail
 * of its longer branch step for step, each starting at a later point, so they expect the registers
 * that the skipped steps would have set. Each register or memory step is mirrored to PgxpCpu only
 * while Pgxp.CpuTracking is on, passing register numbers (2 for V0, 3 for V1, 4 for A0, 5 for A1,
 * 6 for A2) and the values involved, so each mirror call must stay next to the step it follows.
 * Results leave only through memory and the CpuContext registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {

    /// <summary>
    /// Negates V0 and compares the result, as a signed value, with 16385. Below it (for example V0
    /// = -100 gives 100), a short path stores 5 at A3+5, sets bit 0x4000 in the word at A3+116 and
    /// stores 192 or -192 at base-1244. Otherwise (for example V0 = -20000 gives 20000) it stores 6
    /// at A3+5 and runs the longer setup below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801066A0(CpuContext c, IMemory m) {
        // The explicit cast requires the memory passed in to be a PSMemory; any other IMemory
        // makes it throw InvalidCastException.
        var mem = (PSMemory)m;
        // The subtraction is on uint, so it wraps: V0 = 0 stays 0, and V0 = 0x80000000 maps to
        // itself, which is negative as an int and so takes the short path.
        uint negated = c.V0;
        c.V0 = 0 - negated;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 0, 2, c.V0, 0u, negated);
        }
        uint compared = c.V0;
        // This is a signed compare, so any positive V0 gives a negative result here and falls
        // below 16385.
        c.V0 = ((int)c.V0 < 16385 ? 1u : 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 2, (short)16385, c.V0, compared);
        }
        // Nonzero means the negated value is below 16385, so the short path after this if/else
        // runs. Both arms load 5 into V1 first, and the short path stores that 5 at A3+5.
        if (!(c.V0 == 0)) {
            c.V1 = 5u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
        }
        else {
            c.V1 = 5u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            c.V0 = 6u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Marks the record with 6 in its byte at A3+5; the short path writes 5 there instead.
            mem.WriteU8(c.A3 + 5u, (byte)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A3 + 5u, c.V0);
            }
            // V0 is reloaded with this base before each group of base-relative stores because it
            // is reused as scratch in between.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // Clears the halfword at base-1220; the short path clears the same slot on both of its
            // arms.
            mem.WriteU16(c.V0 - 1220u, (ushort)(0u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.V0 - 1220u, 0u);
            }
            c.V0 = 64u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.A3 + 86u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A3 + 86u, c.V0);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // A1 keeps this second base and A2 gets A1+29932. The pointer in A2 is stored at
            // base-1212 and later read through A1+29932 and A2+1, so both registers must hold
            // these values when func_801066D8 is entered directly.
            c.A1 = 2148597760u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            uint tableBase = c.A1;
            c.A2 = c.A1 + 29932u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 5, (short)29932, c.A2, tableBase);
            }
            mem.WriteU32(c.V0 - 1212u, c.A2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(6, c.V0 - 1212u, c.A2);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.A0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            mem.WriteU16(c.V0 - 1260u, (ushort)(0u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.V0 - 1260u, 0u);
            }
            // The word at A3+116 stays in V0 across the next stores and is only masked and written
            // back afterwards.
            c.V0 = mem.ReadU32(c.A3 + 116u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A3 + 116u, c.V0);
            }
            c.V1 = 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            mem.WriteU16(c.A0 - 1248u, (ushort)(c.V1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.A0 - 1248u, c.V1);
            }
            // Reads the first byte of the table that A2 points at (A1+29932 is the same address as
            // A2) and writes it below as a halfword at base-1254.
            c.V1 = mem.ReadU8(c.A1 + 29932u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            uint maskedFlags = c.V0;
            // Keeps only the low 14 bits of the word at A3+116. This clears bit 0x4000, which the
            // short path sets, and every bit above it; for example 0x0000C123 becomes 0x00000123.
            c.V0 = c.V0 & 16383u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)16383, c.V0, maskedFlags);
            }
            mem.WriteU32(c.A3 + 116u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A3 + 116u, c.V0);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            mem.WriteU16(c.V0 - 1254u, (ushort)(c.V1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.V0 - 1254u, c.V1);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = mem.ReadU32(c.A3 + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A3 + 88u, c.V1);
            }
            // A0 gets the reference word at T0-22520 and A1 gets the second table byte at A2+1.
            // The position at A3+88 minus this reference decides the value stored at A3+96.
            c.A0 = mem.ReadU32(c.T0 - 22520u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.T0 - 22520u, c.A0);
            }
            c.A1 = mem.ReadU8(c.A2 + 1u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(5);
            }
            uint position = c.V1;
            uint reference = c.A0;
            // This is a wrapping uint subtraction read as an int. Position 100 with reference 40
            // gives 60, so the first arm runs; position 40 with reference 100 gives -60, so the
            // second arm runs.
            c.V1 = position - reference;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 3, 4, c.V1, position, reference);
            }
            // Both arms store the second table byte as a halfword at base-1126; they differ only
            // in the word later written to A3+96.
            if ((int)c.V1 >= 0) {
                mem.WriteU16(c.V0 - 1126u, (ushort)(c.A1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(5, c.V0 - 1126u, c.A1);
                }
                // 4294966912 is -384 as an int, so a non-negative difference stores -384 and a
                // negative one stores 384.
                c.V0 = 4294966912u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else {
                mem.WriteU16(c.V0 - 1126u, (ushort)(c.A1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(5, c.V0 - 1126u, c.A1);
                }
                c.V0 = 384u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            mem.WriteU32(c.A3 + 96u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A3 + 96u, c.V0);
            }
            // This compare reads its reference from the fixed address 2147876864-22520 rather than
            // through T0. It re-reads A3+88 because V1 was overwritten by the difference.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = mem.ReadU32(c.A3 + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A3 + 88u, c.V1);
            }
            uint address1 = c.V0 - 22520u;
            c.V0 = mem.ReadU32(address1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, address1, c.V0);
            }
            uint current = c.V1;
            uint limit = c.V0;
            // Signed less-than: the byte at A3+6 becomes 0 when the word at A3+88 is below the
            // reference, and 1 otherwise, including when they are equal. For example 40 against
            // 100 gives 0, and 100 against 100 gives 1.
            c.V1 = ((int)current < (int)limit ? 1u : 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(3, 3, 2, c.V1, current, limit);
            }
            // Both arms set V0 to 1, so V0 is the same either way; only the branch taken decides
            // whether 1 or 0 is stored.
            if (c.V1 == 0) {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8(c.A3 + 6u, (byte)(0u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A3 + 6u, 0u);
                }
                return;
            }
            mem.WriteU8(c.A3 + 6u, (byte)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A3 + 6u, c.V0);
            }
            return;
        }
        // On the short path V1 still holds the 5 loaded before the branch, and the word at A3+116
        // is read before the store at A3+5.
        c.V0 = mem.ReadU32(c.A3 + 116u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.A3 + 116u, c.V0);
        }
        mem.WriteU8(c.A3 + 5u, (byte)(c.V1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A3 + 5u, c.V1);
        }
        c.V1 = mem.ReadU32(c.A3 + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.A3 + 88u, c.V1);
        }
        uint oldFlags = c.V0;
        // Sets bit 0x4000 and leaves the other bits alone; the long path's mask with 16383 clears
        // it again.
        c.V0 = c.V0 | 16384u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(2, 2, (ushort)16384, c.V0, oldFlags);
        }
        mem.WriteU32(c.A3 + 116u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.A3 + 116u, c.V0);
        }
        // The short path compares only against the T0-based reference and never reads the fixed
        // address at 2147876864-22520.
        c.A0 = mem.ReadU32(c.T0 - 22520u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.T0 - 22520u, c.A0);
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint objectPosition = c.V1;
        uint referencePosition = c.A0;
        c.V1 = objectPosition - referencePosition;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 4, c.V1, objectPosition, referencePosition);
        }
        // Both arms clear the halfword at base-1220. A non-negative difference stores 192 at
        // base-1244; a negative one stores 4294967104, which is -192 as an int. For example,
        // position 40 with reference 100 gives -60 and so -192.
        if ((int)c.V1 >= 0) {
            mem.WriteU16(c.V0 - 1220u, (ushort)(0u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.V0 - 1220u, 0u);
            }
        }
        else {
            mem.WriteU16(c.V0 - 1220u, (ushort)(0u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.V0 - 1220u, 0u);
            }
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = 4294967104u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU32(c.V1 - 1244u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.V1 - 1244u, c.V0);
            }
            return;
        }
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = 192u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU32(c.V1 - 1244u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.V1 - 1244u, c.V0);
        }
    }

    /// <summary>
    /// Repeats the long branch of func_801066A0 from the clear of base-1260 onward, without the
    /// earlier stores at A3+5, A3+86, base-1220 and base-1212. A1 must already hold the table base
    /// and A2 the pointer A1+29932, and A3 and T0 must address the record and the reference,
    /// because nothing here sets them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801066D8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        mem.WriteU16(c.V0 - 1260u, (ushort)(0u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.V0 - 1260u, 0u);
        }
        c.V0 = mem.ReadU32(c.A3 + 116u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.A3 + 116u, c.V0);
        }
        c.V1 = 4u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        mem.WriteU16(c.A0 - 1248u, (ushort)(c.V1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.A0 - 1248u, c.V1);
        }
        // The byte stored at base-1254 comes from A1+29932, and the one stored at base-1126 comes
        // from A2+1, so both depend on what the caller left in those registers.
        c.V1 = mem.ReadU8(c.A1 + 29932u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3);
        }
        uint flags = c.V0;
        c.V0 = c.V0 & 16383u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, (ushort)16383, c.V0, flags);
        }
        mem.WriteU32(c.A3 + 116u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.A3 + 116u, c.V0);
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        mem.WriteU16(c.V0 - 1254u, (ushort)(c.V1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.V0 - 1254u, c.V1);
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V1 = mem.ReadU32(c.A3 + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.A3 + 88u, c.V1);
        }
        c.A0 = mem.ReadU32(c.T0 - 22520u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.T0 - 22520u, c.A0);
        }
        c.A1 = mem.ReadU8(c.A2 + 1u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(5);
        }
        uint position = c.V1;
        uint reference = c.A0;
        c.V1 = position - reference;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 4, c.V1, position, reference);
        }
        if ((int)c.V1 >= 0) {
            mem.WriteU16(c.V0 - 1126u, (ushort)(c.A1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(5, c.V0 - 1126u, c.A1);
            }
            c.V0 = 4294966912u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else {
            mem.WriteU16(c.V0 - 1126u, (ushort)(c.A1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(5, c.V0 - 1126u, c.A1);
            }
            c.V0 = 384u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        }
        mem.WriteU32(c.A3 + 96u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.A3 + 96u, c.V0);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V1 = mem.ReadU32(c.A3 + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.A3 + 88u, c.V1);
        }
        uint address2 = c.V0 - 22520u;
        c.V0 = mem.ReadU32(address2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, address2, c.V0);
        }
        uint current = c.V1;
        uint limit = c.V0;
        c.V1 = ((int)current < (int)limit ? 1u : 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(3, 3, 2, c.V1, current, limit);
        }
        if (c.V1 == 0) {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU8(c.A3 + 6u, (byte)(0u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A3 + 6u, 0u);
            }
            return;
        }
        mem.WriteU8(c.A3 + 6u, (byte)(c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A3 + 6u, c.V0);
        }
    }

    /// <summary>
    /// Repeats the last part of func_801066A0's long branch. V0 must hold the base 2148663296 and
    /// V1 the word from A3+88, because the store at V0-1126 and the subtraction use them before
    /// they are reloaded. It stores the byte at A2+1 to V0-1126, sets A3+96 to -384 or 384 by the
    /// sign of V1 minus the word at T0-22520, and sets the byte at A3+6 from the signed compare of
    /// A3+88 with the fixed reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010670C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.A0 = mem.ReadU32(c.T0 - 22520u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.T0 - 22520u, c.A0);
        }
        c.A1 = mem.ReadU8(c.A2 + 1u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(5);
        }
        uint position = c.V1;
        uint reference = c.A0;
        c.V1 = position - reference;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 4, c.V1, position, reference);
        }
        // Same rule as in func_801066A0: a non-negative difference stores 4294966912 (-384) at
        // A3+96, and a negative one stores 384.
        if ((int)c.V1 >= 0) {
            mem.WriteU16(c.V0 - 1126u, (ushort)(c.A1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(5, c.V0 - 1126u, c.A1);
            }
            c.V0 = 4294966912u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else {
            mem.WriteU16(c.V0 - 1126u, (ushort)(c.A1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(5, c.V0 - 1126u, c.A1);
            }
            c.V0 = 384u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        }
        mem.WriteU32(c.A3 + 96u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.A3 + 96u, c.V0);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V1 = mem.ReadU32(c.A3 + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.A3 + 88u, c.V1);
        }
        uint address3 = c.V0 - 22520u;
        c.V0 = mem.ReadU32(address3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, address3, c.V0);
        }
        uint current = c.V1;
        uint limit = c.V0;
        c.V1 = ((int)current < (int)limit ? 1u : 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(3, 3, 2, c.V1, current, limit);
        }
        // As above, A3+6 gets 0 when the position word is below the fixed reference, and 1
        // otherwise.
        if (c.V1 == 0) {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU8(c.A3 + 6u, (byte)(0u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A3 + 6u, 0u);
            }
            return;
        }
        mem.WriteU8(c.A3 + 6u, (byte)(c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A3 + 6u, c.V0);
        }
    }

}
