/*
 * Initializes the object pointed to by A0 and then fills a 14-entry table in main memory. It sets
 * flag bytes and fields in the object, copies the words at +0x68 and +0x6C (the latter raised by
 * 0x1000) to +0x58 and +0x5C, and stores them shifted left by 8 at +0x9C and +0xA0. It then calls
 * func_8010A0A8. For each table entry the loop calls func_80014754 twice, reduces each result to
 * its signed remainder by 256, adds a signed halfword base, and stores each sum shifted left by 16
 * into the entry's first two words. S0, S1 and RA are kept in a 32-byte stack frame and restored
 * before returning.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage7 {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010CD40(CpuContext C, IMemory M) {
    // Every load and store goes through the PSMemory view of M, and the cast throws if M is any
    // other IMemory type.
    var ctx = (PSMemory)M;
    // t keeps the old SP so the tracker can be given the source value of the stack adjustment.
    var t = C.SP;
    uint t0, t6, t7;
    C.SP -= 32;

    // When Pgxp.CpuTracking is set, each step is reported to PgxpCpu with its MIPS register
    // numbers (29 SP, 31 RA, 16 S0, 17 S1, 2 and 3 V0 and V1, 4 and 5 A0 and A1) and the values
    // before and after.
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, -32, C.SP, t);
    }

    ctx.WriteU32(C.SP + 0x00000014, C.S1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(17, C.SP + 0x00000014, C.S1);
    }
    // S1 counts the table entries written by the loop, from 0 up to 14.
    C.S1 = 0x00000000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(17, 0, C.S1);
    }
    C.V0 = 0x00000001;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(2, C.V0);
    }
    ctx.WriteU32(C.SP + 0x00000018, C.RA);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(31, C.SP + 0x00000018, C.RA);
    }
    ctx.WriteU32(C.SP + 0x00000010, C.S0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(16, C.SP + 0x00000010, C.S0);
    }
    // V0 is 1 here, so bytes +2 and +4 of the object are set to 1, and only the low byte of V0 is
    // stored.
    ctx.WriteU8(C.A0 + 0x00000002, (byte)(C.V0));
    if (Pgxp.CpuTracking) {
        PgxpCpu.InvalidateMem(C.A0 + 0x00000002, C.V0);
    }
    ctx.WriteU8(C.A0 + 0x00000004, (byte)(C.V0));
    if (Pgxp.CpuTracking) {
        PgxpCpu.InvalidateMem(C.A0 + 0x00000004, C.V0);
    }
    C.V0 = 0x00000040;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(2, C.V0);
    }
    C.A1 = ctx.ReadU32(C.A0 + 0x00000068);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(5, C.A0 + 0x00000068, C.A1);
    }
    C.V1 = 0x80120000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(3, C.V1);
    }
    ctx.WriteU32(C.A0 + 0x0000007C, C.V0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(2, C.A0 + 0x0000007C, C.V0);
    }
    C.V0 = 0x00000001;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(2, C.V0);
    }
    ctx.WriteU8(C.A0 + 0x00000005, 0x00);
    if (Pgxp.CpuTracking) {
        PgxpCpu.InvalidateMem(C.A0 + 0x00000005, 0x00000000);
    }
    ctx.WriteU8(C.A0 + 0x00000003, 0x00);
    if (Pgxp.CpuTracking) {
        PgxpCpu.InvalidateMem(C.A0 + 0x00000003, 0x00000000);
    }
    // The halfword at the fixed address 0x80120CE2, outside the object, is set to 1.
    ctx.WriteU16(C.V1 + 0x00000CE2, (ushort)(C.V0));
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sh(2, C.V1 + 0x00000CE2, C.V0);
    }
    C.V1 = ctx.ReadU32(C.A0 + 0x0000006C);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(3, C.A0 + 0x0000006C, C.V1);
    }
    C.V0 = 0x80120000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(2, C.V0);
    }
    ctx.WriteU32(C.A0 + 0x00000060, 0x00000000);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, C.A0 + 0x00000060, 0x00000000);
    }
    ctx.WriteU32(C.A0 + 0x00000064, 0x00000000);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, C.A0 + 0x00000064, 0x00000000);
    }
    ctx.WriteU16(C.A0 + 0x00000056, 0x0000);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sh(0, C.A0 + 0x00000056, 0x00000000);
    }
    ctx.WriteU32(C.A0 + 0x00000080, 0x00000000);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, C.A0 + 0x00000080, 0x00000000);
    }
    ctx.WriteU32(C.A0 + 0x00000084, 0x00000000);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, C.A0 + 0x00000084, 0x00000000);
    }
    // V0 holds 0x80120000, so this clears the halfword at 0x8011FDF0.
    ctx.WriteU16(C.V0 - 0x00000210, 0x0000);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sh(0, C.V0 - 0x00000210, 0x00000000);
    }
    t0 = C.V1;
    // The word read from +0x6C is raised by 0x1000 before it is stored, so 0x2000 becomes 0x3000
    // at +0x5C and then 0x300000 at +0xA0.
    C.V1 = C.V1 + 0x00001000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(3, 3, 0x1000, C.V1, t0);
    }
    ctx.WriteU32(C.A0 + 0x00000058, C.A1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(5, C.A0 + 0x00000058, C.A1);
    }
    C.V0 = C.A1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(2, 5, C.V0);
    }
    t7 = C.V0;
    // The copied words are also stored shifted left by 8, so 0x45 at +0x68 gives 0x4500 at +0x9C,
    // and any bits pushed past bit 31 are lost.
    C.V0 = C.V0 << 8;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(2, 2, 8, C.V0, t7);
    }
    ctx.WriteU32(C.A0 + 0x0000005C, C.V1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(3, C.A0 + 0x0000005C, C.V1);
    }
    t7 = C.V1;
    C.V1 = C.V1 << 8;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(3, 3, 8, C.V1, t7);
    }
    ctx.WriteU32(C.A0 + 0x0000009C, C.V0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(2, C.A0 + 0x0000009C, C.V0);
    }
    ctx.WriteU32(C.A0 + 0x000000A0, C.V1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(3, C.A0 + 0x000000A0, C.V1);
    }
    // RA is set to the address after the call, as a MIPS jal would set it, and A0 still points at
    // the object when func_8010A0A8 runs.
    C.RA = 0x8010CDC4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, C.RA);
    }
    func_8010A0A8(C, M);
    C.V0 = 0x80120000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(2, C.V0);
    }
    t7 = C.V0;
    // S0 points to the first table entry at 0x8011FE00, and each later entry lies 0x110 bytes
    // further on.
    C.S0 = C.V0 - 0x00000200;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(16, 2, -0x200, C.S0, t7);
    }
    while (true) {
        // Pending interrupts are serviced once for each entry.
        Interrupts.Poll(C, M);
        C.RA = 0x8010CDD4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, C.RA);
        }
        CastlevaniaChronicles_main.func_80014754(C, M);
        C.A0 = C.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 2, C.A0);
        }
        // This step and the ones after it compute the signed remainder of A0 by 256, with the
        // quotient rounded toward zero as C's % does. For 300 the result is 300 - 256 = 44. For
        // -300, 255 is added first, giving -45 >> 8 = -1, then -256, and -300 + 256 = -44, so
        // results stay within -255..255.
        if ((int)C.A0 >= 0) {
            t7 = C.V0;
            C.V0 = (uint)((int)C.V0 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 8, C.V0, t7);
            }
        } else {
            t7 = C.V0;
            // This shift is overwritten by the next add and shift, which work from A0.
            C.V0 = (uint)((int)C.V0 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 8, C.V0, t7);
            }
            t6 = C.A0;
            C.V0 = C.A0 + 0x000000FF;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 4, 0xFF, C.V0, t6);
            }
            t7 = C.V0;
            C.V0 = (uint)((int)C.V0 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 8, C.V0, t7);
            }
        }
        t7 = C.V0;
        C.V0 = C.V0 << 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 8, C.V0, t7);
        }
        C.V1 = 0x80060000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, C.V1);
        }
        var address1 = C.V1 - 0x00006DB8;
        // The signed halfword at 0x80059248 is the base added to the first word's remainder.
        C.V1 = (uint)(short)ctx.ReadU16(address1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, address1, C.V1);
        }
        t6 = C.A0;
        t7 = C.V0;
        C.V0 = t6 - t7;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 4, 2, C.V0, t6, t7);
        }
        t6 = C.V0;
        t7 = C.V1;
        C.V0 = t6 + t7;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, C.V0, t6, t7);
        }
        t7 = C.V0;
        // The shift puts the sum in the high halfword, so 44 + 100 = 144 is stored as 0x00900000,
        // and only the low 16 bits of the sum survive.
        C.V0 = C.V0 << 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 16, C.V0, t7);
        }
        ctx.WriteU32(C.S0, C.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, C.S0, C.V0);
        }
        C.RA = 0x8010CE08;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, C.RA);
        }
        // A second call supplies the entry's second word, which is reduced the same way and added
        // to the halfword at 0x8005924A.
        CastlevaniaChronicles_main.func_80014754(C, M);
        C.A0 = C.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 2, C.A0);
        }
        // For a non-negative result V0 already equals A0, so only negative input needs the +255
        // adjustment before the shift.
        if ((int)C.A0 < 0) {
            t6 = C.A0;
            C.V0 = C.A0 + 0x000000FF;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 4, 0xFF, C.V0, t6);
            }
        }
        t6 = C.S1;
        // The counter is raised before the test, so entries 0 through 13 are written and the loop
        // ends after the 14th.
        C.S1 = C.S1 + 0x00000001;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(17, 17, 0x1, C.S1, t6);
        }
        t7 = C.V0;
        C.V0 = (uint)((int)C.V0 >> 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2, 2, 8, C.V0, t7);
        }
        t7 = C.V0;
        C.V0 = C.V0 << 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 8, C.V0, t7);
        }
        C.V1 = 0x80060000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, C.V1);
        }
        var address2 = C.V1 - 0x00006DB6;
        C.V1 = (uint)(short)ctx.ReadU16(address2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, address2, C.V1);
        }
        t6 = C.A0;
        t7 = C.V0;
        C.V0 = t6 - t7;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 4, 2, C.V0, t6, t7);
        }
        t6 = C.V0;
        t7 = C.V1;
        C.V0 = t6 + t7;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, C.V0, t6, t7);
        }
        t7 = C.V0;
        C.V0 = C.V0 << 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 16, C.V0, t7);
        }
        ctx.WriteU32(C.S0 + 0x00000004, C.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, C.S0 + 0x00000004, C.V0);
        }
        t6 = C.S1;
        C.V0 = (int)(C.S1) < 14 ? 1u : 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 17, 14, C.V0, t6);
        }
        if (C.V0 == 0) {
            break;
        }
        t6 = C.S0;
        // Inside the loop S0 moves to the next 0x110-byte entry only when another entry follows.
        C.S0 = C.S0 + 0x00000110;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(16, 16, 0x110, C.S0, t6);
        }
    }
    t6 = C.S0;
    C.S0 = C.S0 + 0x00000110;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(16, 16, 0x110, C.S0, t6);
    }
    // RA, S1 and S0 are reloaded from the frame and the 32 bytes are released, so the caller gets
    // back the register values it had before the call.
    C.RA = ctx.ReadU32(C.SP + 0x00000018);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(31, C.SP + 0x00000018, C.RA);
    }
    C.S1 = ctx.ReadU32(C.SP + 0x00000014);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(17, C.SP + 0x00000014, C.S1);
    }
    C.S0 = ctx.ReadU32(C.SP + 0x00000010);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(16, C.SP + 0x00000010, C.S0);
    }
    t7 = C.SP;
    C.SP = C.SP + 32;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, +32, C.SP, t7);
    }
}
}
