/*
 * Draws an object's sprites into an ordering table. The table comes in A0 and an object record in
 * A1. func_80028638 turns the record words at offsets 88 and 92 into two result words at SP+56 and
 * SP+60. These are used as the screen x and y for one GsSPRITE-layout block at SP+16, which is
 * refilled in place for every draw. The halfword at record offset 86 picks the texture u, the
 * sprite size and whether two extra GsSortFastSprite draws follow the GsSortSprite draw, and the
 * signed test of x against 128 picks the attribute and the sign of mx. The table and record then
 * go, unchanged, to func_80106AFC and then func_80106CE8, and S0, S1 and RA are restored from the
 * frame before returning.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static Recompiled.CastlevaniaChronicles_main;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        // 0x80107098: func_80107098
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80107098(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast gives access to the typed read and write helpers, and throws
            // InvalidCastException if the IMemory passed in is some other implementation.
            PSMemory e = (PSMemory)m;
            uint __s0 = c.SP;
            // The 80-byte frame holds the sprite block at offsets 16 to 51 and the two results of
            // func_80028638 at 56 and 60, and keeps S0, S1 and RA at 64, 68 and 72.
            c.SP = c.SP - 80;
            // Each CpuTracking block repeats the operation above it into the Pgxp tracker, using
            // CPU register numbers (29 for SP, 17 for S1, 2 for V0), and runs only when tracking
            // is on.
            if (CpuTracking)
                Addi(29, 29, -80, c.SP, __s0);
            e.WriteU32(c.SP + 68, c.S1);
            if (CpuTracking)
                Sw(17, c.SP + 68, c.S1);
            // S1 keeps the ordering table for all three sort calls and both closing calls, because
            // A0 is reused for the sprite block pointer.
            c.S1 = c.A0;
            if (CpuTracking)
                Move(17, 4, c.S1);
            e.WriteU32(c.SP + 64, c.S0);
            if (CpuTracking)
                Sw(16, c.SP + 64, c.S0);
            // S0 keeps the object record; offsets 86, 88 and 92 are read from it, and it is passed
            // on to the two closing calls.
            c.S0 = c.A1;
            if (CpuTracking)
                Move(16, 5, c.S0);
            uint __s1 = c.SP;
            // A2 and A3 point at the stack words where func_80028638 leaves its two results, which
            // become the sprite's x and y below.
            c.A2 = c.SP + 56;
            if (CpuTracking)
                Addi(6, 29, 56, c.A2, __s1);
            e.WriteU32(c.SP + 72, c.RA);
            if (CpuTracking)
                Sw(31, c.SP + 72, c.RA);
            // The two record words go to func_80028638 by value in A0 and A1.
            c.A0 = e.ReadU32(c.S0 + 88);
            if (CpuTracking)
                Lw(4, c.S0 + 88, c.A0);
            c.A1 = e.ReadU32(c.S0 + 92);
            if (CpuTracking)
                Lw(5, c.S0 + 92, c.A1);
            uint __s2 = c.SP;
            c.A3 = c.SP + 60;
            if (CpuTracking)
                Addi(7, 29, 60, c.A3, __s2);
            // Before each call, RA is loaded with the address that follows the call, as the CPU's
            // jump-and-link would set it.
            c.RA = 0x801070C4;
            if (CpuTracking)
            {
                Const(31, c.RA);
            }
            func_80028638(c, m);
            // This word is compared as a signed int against 128 here and before every mx write.
            // Below 128 the attribute is 0x00800040 and mx is negative; at 128 or above the
            // attribute is 0x40 and mx is positive. A negative x counts as below 128.
            c.V0 = e.ReadU32(c.SP + 56);
            if (CpuTracking)
                Lw(2, c.SP + 56, c.V0);
            uint __s3 = c.V0;
            // The (int) cast makes a word with its top bit set count as negative, so it passes the
            // below-128 test.
            c.V0 = (uint)((int)c.V0 < 0x80 ? 1 : 0);
            if (CpuTracking)
                Slti(2, 2, 128, c.V0, __s3);
            if (c.V0 == 0x0)
            {
                c.V0 = 8388608u;
                if (CpuTracking)
                {
                    Lui(2, c.V0);
                }
                c.V0 = 64u;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 8388608u;
                if (CpuTracking)
                {
                    Lui(2, c.V0);
                }
                uint __s4 = c.V0;
                c.V0 = c.V0 | 0x40u;
                if (CpuTracking)
                    Ori(2, 2, 64, c.V0, __s4);
            }
            // This is the attribute word of the block at SP+16. The block is handed to each sort
            // call as A0 = SP+16.
            e.WriteU32(c.SP + 16, c.V0);
            if (CpuTracking)
                Sw(2, c.SP + 16, c.V0);
            // tpage 23, scale 4096 on both axes (1.0 in the library's 4.12 fixed point), cx 448,
            // cy 453 and rotate 0 are shared by the main sprite; later sprites overwrite only some
            // of these fields.
            c.V0 = 23u;
            if (CpuTracking)
            {
                Const(2, c.V0);
            }
            e.WriteU16(c.SP + 28, (ushort)c.V0);
            if (CpuTracking)
                Sh(2, c.SP + 28, c.V0);
            c.V0 = 4096u;
            if (CpuTracking)
            {
                Const(2, c.V0);
            }
            e.WriteU16(c.SP + 46, (ushort)c.V0);
            if (CpuTracking)
                Sh(2, c.SP + 46, c.V0);
            e.WriteU16(c.SP + 44, (ushort)c.V0);
            if (CpuTracking)
                Sh(2, c.SP + 44, c.V0);
            c.V0 = 448u;
            if (CpuTracking)
            {
                Const(2, c.V0);
            }
            e.WriteU16(c.SP + 32, (ushort)c.V0);
            if (CpuTracking)
                Sh(2, c.SP + 32, c.V0);
            c.V0 = 453u;
            if (CpuTracking)
            {
                Const(2, c.V0);
            }
            e.WriteU32(c.SP + 48, 0);
            if (CpuTracking)
                Sw(0, c.SP + 48, 0u);
            e.WriteU16(c.SP + 34, (ushort)c.V0);
            if (CpuTracking)
                Sh(2, c.SP + 34, c.V0);
            // The halfword at record offset 86 (k here) is zero-extended, so the unsigned tests
            // see 0 to 65535. It picks u: below 16 gives 64, 16 to 55 gives 80, 56 to 63 gives 96,
            // and 64 or more gives 112.
            c.V1 = e.ReadU16(c.S0 + 86);
            if (CpuTracking)
                Lh(3, c.S0 + 86, c.V1);
            uint __s5 = c.V1;
            // The branches test from the smallest bound upward, so each range ends where the next
            // test begins.
            c.V0 = (uint)(c.V1 < 0x10 ? 1 : 0);
            if (CpuTracking)
                Sltiu(2, 3, 16, c.V0, __s5);
            if (c.V0 == 0x0)
            {
                c.V0 = 64u;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
                uint __s6 = c.V1;
                c.V0 = (uint)(c.V1 < 0x38 ? 1 : 0);
                if (CpuTracking)
                    Sltiu(2, 3, 56, c.V0, __s6);
                if (c.V0 != 0x0)
                {
                    c.V0 = 80u;
                    if (CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 80u;
                    if (CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    uint __s7 = c.V1;
                    c.V0 = (uint)(c.V1 < 64 ? 1 : 0);
                    if (CpuTracking)
                        Sltiu(2, 3, 64, c.V0, __s7);
                    if (c.V0 != 0x0)
                    {
                        c.V0 = 96u;
                        if (CpuTracking)
                        {
                            Const(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 96u;
                        if (CpuTracking)
                        {
                            Const(2, c.V0);
                        }
                        c.V0 = 112u;
                        if (CpuTracking)
                        {
                            Const(2, c.V0);
                        }
                    }
                }
                // This writes u for k of 16 or more; the other branch writes 64 for smaller k.
                e.WriteU8(c.SP + 30, (byte)c.V0);
                if (CpuTracking)
                    InvalidateMem(c.SP + 30, c.V0);
                c.V0 = 64u;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 64u;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
                e.WriteU8(c.SP + 30, (byte)c.V0);
                if (CpuTracking)
                    InvalidateMem(c.SP + 30, c.V0);
            }
            // v is 64 on both paths, because V0 holds 64 where the branches join.
            e.WriteU8(c.SP + 31, (byte)c.V0);
            if (CpuTracking)
                InvalidateMem(c.SP + 31, c.V0);
            // k picks the size. Below 64 the sprite is 16 wide and 32 high, with x moved left by
            // 8; otherwise it is 32 by 32, with x moved left by 16. In both cases y is the
            // computed y unchanged.
            c.V0 = e.ReadU16(c.S0 + 86);
            if (CpuTracking)
                Lh(2, c.S0 + 86, c.V0);
            uint __s8 = c.V0;
            // An unsigned compare, so any k from 64 to 65535 takes the 32-by-32 path.
            c.V0 = (uint)(c.V0 < 64 ? 1 : 0);
            if (CpuTracking)
                Sltiu(2, 2, 64, c.V0, __s8);
            if (c.V0 != 0x0)
            {
                c.V0 = e.ReadU32(c.SP + 56);
                if (CpuTracking)
                    Lw(2, c.SP + 56, c.V0);
                uint __s9 = c.V0;
                c.V0 = (uint)((int)c.V0 < 0x80 ? 1 : 0);
                if (CpuTracking)
                    Slti(2, 2, 128, c.V0, __s9);
                if (c.V0 != 0x0)
                {
                    // -10 truncates to 0xFFF6 in the 16-bit mx field. mx is -10 when x is below
                    // 128 and 10 otherwise.
                    c.V0 = 4294967286u;
                    if (CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 10u;
                    if (CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                }
                e.WriteU16(c.SP + 40, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 40, c.V0);
                c.V0 = 16u;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
                e.WriteU16(c.SP + 24, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 24, c.V0);
                c.V0 = 32u;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
                e.WriteU16(c.SP + 26, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 26, c.V0);
                // Only the low halves of the two result words are used for the position. For
                // example, x = 150, y = 100 and k = 20 give sprite x 142, y 100 and mx 10.
                c.V0 = e.ReadU16(c.SP + 56);
                if (CpuTracking)
                    Lh(2, c.SP + 56, c.V0);
                c.V1 = e.ReadU16(c.SP + 60);
                if (CpuTracking)
                    Lh(3, c.SP + 60, c.V1);
                uint __s10 = c.V0;
                c.V0 = c.V0 - 0x8u;
                if (CpuTracking)
                    Addi(2, 2, -8, c.V0, __s10);
            }
            else
            {
                c.V0 = e.ReadU32(c.SP + 56);
                if (CpuTracking)
                    Lw(2, c.SP + 56, c.V0);
                uint __s11 = c.V0;
                c.V0 = (uint)((int)c.V0 < 0x80 ? 1 : 0);
                if (CpuTracking)
                    Slti(2, 2, 128, c.V0, __s11);
                if (c.V0 != 0x0)
                {
                    c.V0 = 4294967286u;
                    if (CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 4294967286u;
                    if (CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    c.V0 = 10u;
                    if (CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                }
                e.WriteU16(c.SP + 40, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 40, c.V0);
                c.V0 = 32u;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
                e.WriteU16(c.SP + 24, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 24, c.V0);
                e.WriteU16(c.SP + 26, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 26, c.V0);
                // For example, x = 150 with k = 70 gives sprite x 134 and a 32-by-32 size.
                c.V0 = e.ReadU16(c.SP + 56);
                if (CpuTracking)
                    Lh(2, c.SP + 56, c.V0);
                c.V1 = e.ReadU16(c.SP + 60);
                if (CpuTracking)
                    Lh(3, c.SP + 60, c.V1);
                uint __s12 = c.V0;
                c.V0 = c.V0 - 0x10u;
                if (CpuTracking)
                    Addi(2, 2, -16, c.V0, __s12);
            }
            e.WriteU16(c.SP + 20, (ushort)c.V0);
            if (CpuTracking)
                Sh(2, c.SP + 20, c.V0);
            e.WriteU16(c.SP + 22, (ushort)c.V1);
            if (CpuTracking)
                Sh(3, c.SP + 22, c.V1);
            uint __s13 = c.SP;
            c.A0 = c.SP + 16;
            if (CpuTracking)
                Addi(4, 29, 16, c.A0, __s13);
            c.A1 = c.S1;
            if (CpuTracking)
                Move(5, 17, c.A1);
            // Priority 14 is used for the main sprite; both extra sprites use 13.
            c.A2 = 14u;
            if (CpuTracking)
            {
                Const(6, c.A2);
            }
            c.V0 = 16u;
            if (CpuTracking)
            {
                Const(2, c.V0);
            }
            // my = 16 is set for the main sprite and carries over unchanged to both extra sprites.
            e.WriteU16(c.SP + 42, (ushort)c.V0);
            if (CpuTracking)
                Sh(2, c.SP + 42, c.V0);
            c.RA = 0x80107200;
            if (CpuTracking)
            {
                Const(31, c.RA);
            }
            // GsSortSprite takes the block pointer in A0, the ordering table in A1 and the
            // priority in A2.
            GsSortSprite(c, m);
            c.V0 = e.ReadU16(c.S0 + 86);
            if (CpuTracking)
                Lh(2, c.S0 + 86, c.V0);
            uint __s14 = c.V0;
            // k minus 32 compared unsigned against 32 is true only for k from 32 to 63, so only
            // that range draws the two extra sprites. A smaller k wraps to a large value and skips
            // them. Either way A0 ends up holding the table for func_80106AFC.
            c.V0 = c.V0 - 0x20u;
            if (CpuTracking)
                Addi(2, 2, -32, c.V0, __s14);
            uint __s15 = c.V0;
            c.V0 = (uint)(c.V0 < 32 ? 1 : 0);
            if (CpuTracking)
                Sltiu(2, 2, 32, c.V0, __s15);
            if (c.V0 == 0x0)
            {
                c.A0 = c.S1;
                if (CpuTracking)
                    Move(4, 17, c.A0);
            }
            else
            {
                c.A0 = c.S1;
                if (CpuTracking)
                    Move(4, 17, c.A0);
                c.V0 = e.ReadU32(c.SP + 56);
                if (CpuTracking)
                    Lw(2, c.SP + 56, c.V0);
                uint __s16 = c.V0;
                c.V0 = (uint)((int)c.V0 < 128 ? 1 : 0);
                if (CpuTracking)
                    Slti(2, 2, 128, c.V0, __s16);
                if (c.V0 != 0x0)
                {
                    c.V0 = 4294967286u;
                    if (CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 4294967286u;
                    if (CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    c.V0 = 10u;
                    if (CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                }
                e.WriteU16(c.SP + 40, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 40, c.V0);
                // The first extra sprite keeps the attribute, tpage, scale and my of the main
                // sprite. It uses cx 448, cy 449, u 224 and a 16-by-16 size, placed 8 left of and
                // 8 above the computed point.
                c.V0 = 448u;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
                e.WriteU16(c.SP + 32, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 32, c.V0);
                c.V0 = 449u;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
                e.WriteU16(c.SP + 34, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 34, c.V0);
                c.V0 = 224u;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
                uint __s17 = c.SP;
                c.A0 = c.SP + 16;
                if (CpuTracking)
                    Addi(4, 29, 16, c.A0, __s17);
                e.WriteU8(c.SP + 30, (byte)c.V0);
                if (CpuTracking)
                    InvalidateMem(c.SP + 30, c.V0);
                c.A3 = e.ReadU16(c.S0 + 86);
                if (CpuTracking)
                    Lh(7, c.S0 + 86, c.A3);
                // 0xAAAAAAAB is 2^33 divided by 3, rounded up. HI of (k>>2) times it, shifted
                // right once more, gives (k>>2)/3 rounded down.
                c.V0 = 2863267840u;
                if (CpuTracking)
                {
                    Lui(2, c.V0);
                }
                uint __s18 = c.V0;
                c.V0 = c.V0 | 0xAAABu;
                if (CpuTracking)
                    Ori(2, 2, 43691, c.V0, __s18);
                uint __s19 = c.A3;
                // After the shift right by 2 the dividend is at most 16383, far inside the range
                // where this reciprocal multiply gives the exact quotient.
                c.A3 = c.A3 >> 2;
                if (CpuTracking)
                    Srl(7, 7, 2, c.A3, __s19);
                uint __s20 = c.A3;
                uint __s21 = c.V0;
                ulong __mul = (ulong)__s20 * (ulong)__s21;
                c.LO = (uint)__mul;
                c.HI = (uint)(__mul >> 32);
                if (CpuTracking)
                    Mult(7, 2, c.HI, c.LO, __s20, __s21, false);
                c.A1 = c.S1;
                if (CpuTracking)
                    Move(5, 17, c.A1);
                c.A2 = 13u;
                if (CpuTracking)
                {
                    Const(6, c.A2);
                }
                c.V1 = e.ReadU16(c.SP + 60);
                if (CpuTracking)
                    Lh(3, c.SP + 60, c.V1);
                c.V0 = 16u;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
                e.WriteU16(c.SP + 24, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 24, c.V0);
                e.WriteU16(c.SP + 26, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 26, c.V0);
                c.V0 = e.ReadU16(c.SP + 56);
                if (CpuTracking)
                    Lh(2, c.SP + 56, c.V0);
                uint __s22 = c.V1;
                c.V1 = c.V1 - 0x8u;
                if (CpuTracking)
                    Addi(3, 3, -8, c.V1, __s22);
                e.WriteU16(c.SP + 22, (ushort)c.V1);
                if (CpuTracking)
                    Sh(3, c.SP + 22, c.V1);
                uint __s23 = c.V0;
                c.V0 = c.V0 - 0x8u;
                if (CpuTracking)
                    Addi(2, 2, -8, c.V0, __s23);
                e.WriteU16(c.SP + 20, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 20, c.V0);
                // (k>>2) mod 3, times 16, minus 112 gives v. For k = 40: 10 mod 3 = 1, and 16 -
                // 112 = -96, stored as byte 160. k = 36 gives 144 and k = 32 gives 176, so v steps
                // every 4 counts of k.
                c.T0 = c.HI;
                if (CpuTracking)
                    Mfhi(8, c.T0, c.HI);
                uint __s24 = c.T0;
                c.V1 = c.T0 >> 1;
                if (CpuTracking)
                    Srl(3, 8, 1, c.V1, __s24);
                uint __s25 = c.V1;
                c.V0 = c.V1 << 1;
                if (CpuTracking)
                    Sll(2, 3, 1, c.V0, __s25);
                uint __s26 = c.V0;
                uint __s27 = c.V1;
                c.V0 = __s26 + __s27;
                if (CpuTracking)
                    Add(2, 2, 3, c.V0, __s26, __s27);
                uint __s28 = c.A3;
                uint __s29 = c.V0;
                c.A3 = __s28 - __s29;
                if (CpuTracking)
                    Sub(7, 7, 2, c.A3, __s28, __s29);
                uint __s30 = c.A3;
                // The 16-bit mask before the shift leaves the remainder, already 0, 1 or 2, as it
                // is.
                c.A3 = c.A3 & 0xFFFFu;
                if (CpuTracking)
                    Andi(7, 7, 65535, c.A3, __s30);
                uint __s31 = c.A3;
                c.A3 = c.A3 << 4;
                if (CpuTracking)
                    Sll(7, 7, 4, c.A3, __s31);
                uint __s32 = c.A3;
                // The subtraction wraps below zero, and the u8 write at SP+31 keeps only the low
                // byte.
                c.A3 = c.A3 - 0x70u;
                if (CpuTracking)
                    Addi(7, 7, -112, c.A3, __s32);
                e.WriteU8(c.SP + 31, (byte)c.A3);
                if (CpuTracking)
                    InvalidateMem(c.SP + 31, c.A3);
                c.RA = 0x801072B8;
                if (CpuTracking)
                {
                    Const(31, c.RA);
                }
                // The draw reads the block as it is now. The second extra sprite then overwrites
                // fields in place, so the call order must be kept.
                GsSortFastSprite(c, m);
                c.V0 = e.ReadU32(c.SP + 56);
                if (CpuTracking)
                    Lw(2, c.SP + 56, c.V0);
                uint __s33 = c.V0;
                c.V0 = (uint)((int)c.V0 < 0x80 ? 1 : 0);
                if (CpuTracking)
                    Slti(2, 2, 128, c.V0, __s33);
                if (c.V0 != 0x0)
                {
                    // The second extra sprite uses mx -8 when x is below 128 and 8 otherwise.
                    c.V0 = 4294967288u;
                    if (CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 4294967288u;
                    if (CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    c.V0 = 8u;
                    if (CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                }
                e.WriteU16(c.SP + 40, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 40, c.V0);
                // u is (k - 32) shifted left by 2 and masked with 0x60, giving 0, 32, 64 or 96
                // across each run of 8 counts. For example, k = 40 gives 8 * 4 = 32 and k = 56
                // gives 96. When the reloaded value is below 32, k - 25 is used instead of k - 32.
                c.V1 = e.ReadU16(c.S0 + 86);
                if (CpuTracking)
                    Lh(3, c.S0 + 86, c.V1);
                uint __s34 = c.V1;
                c.V0 = c.V1 - 0x20u;
                if (CpuTracking)
                    Addi(2, 3, -32, c.V0, __s34);
                if ((int)c.V0 >= 0)
                {
                    uint __s35 = c.SP;
                    c.A0 = c.SP + 16;
                    if (CpuTracking)
                        Addi(4, 29, 16, c.A0, __s35);
                }
                else
                {
                    uint __s36 = c.SP;
                    c.A0 = c.SP + 16;
                    if (CpuTracking)
                        Addi(4, 29, 16, c.A0, __s36);
                    uint __s37 = c.V1;
                    c.V0 = c.V1 - 0x19u;
                    if (CpuTracking)
                        Addi(2, 3, -25, c.V0, __s37);
                }
                c.A1 = c.S1;
                if (CpuTracking)
                    Move(5, 17, c.A1);
                c.A2 = 13u;
                if (CpuTracking)
                {
                    Const(6, c.A2);
                }
                uint __s38 = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking)
                    Sll(2, 2, 2, c.V0, __s38);
                uint __s39 = c.V0;
                c.V0 = c.V0 & 0x60u;
                if (CpuTracking)
                    Andi(2, 2, 96, c.V0, __s39);
                e.WriteU8(c.SP + 30, (byte)c.V0);
                if (CpuTracking)
                    InvalidateMem(c.SP + 30, c.V0);
                // v is 160 with a 32-by-32 size, placed 16 left of and 12 above the computed
                // point. cx, cy, attribute, scale and my stay as they were set for the first extra
                // sprite.
                c.V0 = 160u;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31, (byte)c.V0);
                if (CpuTracking)
                    InvalidateMem(c.SP + 31, c.V0);
                c.V0 = 32u;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
                e.WriteU16(c.SP + 24, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 24, c.V0);
                e.WriteU16(c.SP + 26, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 26, c.V0);
                c.V0 = e.ReadU16(c.SP + 56);
                if (CpuTracking)
                    Lh(2, c.SP + 56, c.V0);
                c.V1 = e.ReadU16(c.SP + 60);
                if (CpuTracking)
                    Lh(3, c.SP + 60, c.V1);
                uint __s40 = c.V0;
                c.V0 = c.V0 - 0x10u;
                if (CpuTracking)
                    Addi(2, 2, -16, c.V0, __s40);
                uint __s41 = c.V1;
                c.V1 = c.V1 - 0xCu;
                if (CpuTracking)
                    Addi(3, 3, -12, c.V1, __s41);
                e.WriteU16(c.SP + 20, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 20, c.V0);
                e.WriteU16(c.SP + 22, (ushort)c.V1);
                if (CpuTracking)
                    Sh(3, c.SP + 22, c.V1);
                c.RA = 0x80107330;
                if (CpuTracking)
                {
                    Const(31, c.RA);
                }
                // Priority 13 again; afterwards A0 is reset to the table for func_80106AFC.
                GsSortFastSprite(c, m);
                c.A0 = c.S1;
                if (CpuTracking)
                    Move(4, 17, c.A0);
            }
            // Both closing calls receive the table in A0 and the record in A1. S1 and S0 supply
            // them again for the second call, since the first call may change the argument
            // registers.
            c.A1 = c.S0;
            if (CpuTracking)
                Move(5, 16, c.A1);
            c.RA = 0x8010733C;
            if (CpuTracking)
            {
                Const(31, c.RA);
            }
            func_80106AFC(c, m);
            c.A0 = c.S1;
            if (CpuTracking)
                Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (CpuTracking)
                Move(5, 16, c.A1);
            c.RA = 0x80107348;
            if (CpuTracking)
            {
                Const(31, c.RA);
            }
            func_80106CE8(c, m);
            // RA, S1 and S0 are restored from the frame and its 80 bytes released, so the caller's
            // registers hold their values from entry.
            c.RA = e.ReadU32(c.SP + 72);
            if (CpuTracking)
                Lw(31, c.SP + 72, c.RA);
            c.S1 = e.ReadU32(c.SP + 68);
            if (CpuTracking)
                Lw(17, c.SP + 68, c.S1);
            c.S0 = e.ReadU32(c.SP + 64);
            if (CpuTracking)
                Lw(16, c.SP + 64, c.S0);
            uint __s42 = c.SP;
            c.SP = c.SP + 80;
            if (CpuTracking)
                Addi(29, 29, 80, c.SP, __s42);
        }
    }
}
