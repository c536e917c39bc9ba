/*
 * Draws one object's group of sprites into an ordering table, unless a check on the object fails.
 * Two of the object's positions are turned into coordinates, and several sprites are queued around
 * them. The first argument (A0, kept in S6) goes to every sort call as the table, with a priority
 * in A2. The second argument (A1, kept in S5) is the object record, and its fields at 8, 88, 92,
 * 104, 108, 112 and 116 decide what is drawn. All sprites share one record on the stack and only
 * the fields that change are rewritten, so each sort call sees whatever earlier steps left there,
 * and the order of writes matters.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102D60(CpuContext c, IMemory m) {
            // Memory is used as PSMemory for its typed reads and writes, so any other IMemory
            // implementation makes this cast throw InvalidCastException.
            PSMemory em = (PSMemory)m;
            uint ea = c.SP;
            // Opens a 96-byte frame. S0..S6 are saved at 64..88 and RA at 92. Words 16..51 hold
            // the sprite record, and slots 56 and 60 receive the two coordinates from
            // func_80028638.
            c.SP = c.SP - 96;
            // Each Pgxp call repeats the operation before it for precision tracking, using MIPS
            // register numbers (29 is SP, 31 is RA, 2 and 3 are V0 and V1, 4..7 are A0..A3, 16..22
            // are S0..S6). These calls run only when tracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-96)), c.SP, ea);
            // S6 and S5 are callee-saved, so their old values go to the frame before they are
            // taken over for the arguments.
            em.WriteU32(c.SP + 88, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 88, c.S6);
            // S6 keeps the first argument across every call below; it is copied into A1 before
            // each sort call.
            c.S6 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
            em.WriteU32(c.SP + 84, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 84, c.S5);
            // S5 keeps the object pointer for all later field reads, and it is also the argument
            // to func_80027134.
            c.S5 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            em.WriteU32(c.SP + 92, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 92, c.RA);
            em.WriteU32(c.SP + 80, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80, c.S4);
            em.WriteU32(c.SP + 76, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76, c.S3);
            em.WriteU32(c.SP + 72, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72, c.S2);
            em.WriteU32(c.SP + 68, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
            em.WriteU32(c.SP + 64, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
            // RA is loaded with the guest return address before each call, so the callee sees the
            // same link value a jump-and-link would give.
            c.RA = 2148543892u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80027134(c, m);
            // If func_80027134 returns 0xFFFFFFFF (-1), all drawing is skipped, but the frame is
            // still unwound at the end.
            c.V1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 == c.V1) {
                uint eb = c.SP;
                c.A2 = c.SP + 56;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)(56)), c.A2, eb);
            } else {
                uint ec = c.SP;
                c.A2 = c.SP + 56;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)(56)), c.A2, ec);
                // Passes the words at offsets 104 and 108, with A2 and A3 pointing at stack slots
                // 56 and 60. func_80028638 leaves its two results there, and the next three
                // sprites read them as x and y.
                c.A0 = em.ReadU32(c.S5 + 104);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 104, c.A0);
                c.A1 = em.ReadU32(c.S5 + 108);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S5 + 108, c.A1);
                uint ed = c.SP;
                c.A3 = c.SP + 60;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)(60)), c.A3, ed);
                c.RA = 2148543920u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                uint ef = c.SP;
                // Fills the record at SP+16 in the libgs GsSPRITE layout: attribute 16, x 20, y
                // 22, w 24, h 26, tpage 28, u 30, v 31, cx 32, cy 34, mx 40, my 42, scalex 44,
                // scaley 46, rotate 48.
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, ef);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                c.A2 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // S2 (64, attribute), S4 (25, tpage), S1 (48, v and cx), S3 (32, width) and S0
                // (16, height) are constants that later sprites reuse until the segment loop
                // replaces them.
                c.S2 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.S4 = 25u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                c.S1 = 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                c.V0 = 480u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.S3 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                em.WriteU16(c.SP + 34, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                // Only the low 16 bits of each coordinate are read. Since x and y are stored back
                // as 16 bits, sign extension would not change the result.
                c.V0 = em.ReadU16(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                c.V1 = em.ReadU16(c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                c.S0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                em.WriteU32(c.SP + 16, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, c.S2);
                em.WriteU16(c.SP + 28, (ushort)(c.S4));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 28, c.S4);
                em.WriteU16(c.SP + 32, (ushort)(c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 32, c.S1);
                // mx, my and u start at 0 for the first sprite. The segment loop is the only step
                // that changes mx and my after this.
                em.WriteU16(c.SP + 42, (ushort)(0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0);
                em.WriteU16(c.SP + 40, (ushort)(0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0);
                em.WriteU8(c.SP + 30, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, 0);
                em.WriteU8(c.SP + 31, (byte)(c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.S1);
                em.WriteU16(c.SP + 24, (ushort)(c.S3));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24, c.S3);
                em.WriteU16(c.SP + 26, (ushort)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
                // First sprite is 32x16, taken from u 0, v 48, and placed 24 to the left of the
                // first coordinate. For example, x 160 gives 136, while y is used unchanged.
                uint fa = c.V0;
                c.V0 = c.V0 - 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-24)), c.V0, fa);
                em.WriteU16(c.SP + 20, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                em.WriteU16(c.SP + 22, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                c.RA = 2148544020u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Queued with A0 as the record, A1 as the table from S6 and priority 15. tpage 25,
                // cx 48 and cy 480 stay in the record for the next two sprites.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // Second sprite sets bit 23 in the attribute (0x800000 | 64 = 8388672) and is
                // queued through GsSortFlipSprite. It keeps the first sprite's tpage, v, cx, cy
                // and height.
                c.V0 = 8388608u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint fb = c.V0;
                uint fc = c.S2;
                c.V0 = fb | fc;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, fb, fc);
                uint fd = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, fd);
                c.A2 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                em.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                em.WriteU8(c.SP + 30, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                // Width 15 is copied from A2, which still holds the priority value set just above.
                c.V0 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
                em.WriteU16(c.SP + 24, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                c.V0 = em.ReadU16(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                c.V1 = em.ReadU16(c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                em.WriteU8(c.SP + 31, (byte)(c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.S1);
                em.WriteU16(c.SP + 26, (ushort)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
                uint fe = c.V0;
                // Placed 8 to the right of the first coordinate, with u changed from 0 to 1.
                c.V0 = c.V0 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(8)), c.V0, fe);
                em.WriteU16(c.SP + 20, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                em.WriteU16(c.SP + 22, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                c.RA = 2148544092u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                // Third sprite is 16x16 from u 32, v 48, placed 8 left of and 16 below the first
                // coordinate. The attribute goes back to plain 64 from S2.
                uint ff = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, ff);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                c.V0 = em.ReadU16(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                c.V1 = em.ReadU16(c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                c.A2 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                em.WriteU32(c.SP + 16, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, c.S2);
                em.WriteU8(c.SP + 30, (byte)(c.S3));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S3);
                em.WriteU8(c.SP + 31, (byte)(c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.S1);
                em.WriteU16(c.SP + 24, (ushort)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);
                em.WriteU16(c.SP + 26, (ushort)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
                uint fg = c.V0;
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-8)), c.V0, fg);
                uint fh = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(16)), c.V1, fh);
                em.WriteU16(c.SP + 20, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                em.WriteU16(c.SP + 22, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                c.RA = 2148544152u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // Sets up the repeated segment: u 112, v 80, cy 481, and scalex and scaley both
                // 4096. Attribute 64, tpage 25 and cx 48 are rewritten with the same values.
                c.V0 = 112u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                em.WriteU8(c.SP + 30, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                c.V0 = 80u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                em.WriteU8(c.SP + 31, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                c.V0 = 481u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                em.WriteU16(c.SP + 34, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                c.V0 = 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                em.WriteU32(c.SP + 16, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, c.S2);
                em.WriteU16(c.SP + 28, (ushort)(c.S4));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 28, c.S4);
                em.WriteU16(c.SP + 32, (ushort)(c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 32, c.S1);
                em.WriteU16(c.SP + 46, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46, c.V0);
                em.WriteU16(c.SP + 44, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44, c.V0);
                // rotate is minus the signed halfword at offset 112, times 384, built as
                // ((n<<1)+n)<<7. For example, 10 gives -3840 and -2 gives 768. The product wraps
                // in 32 bits.
                c.V1 = (uint)(short)em.ReadU16(c.S5 + 112);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S5 + 112, c.V1);
                uint fi = 0u;
                uint fj = c.V1;
                c.V1 = fi - fj;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, fi, fj);
                uint fk = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, fk);
                uint fl = c.V0;
                uint fm = c.V1;
                c.V0 = fl + fm;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, fl, fm);
                uint fn = c.V0;
                c.V0 = c.V0 << 7;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 7, c.V0, fn);
                em.WriteU32(c.SP + 48, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
                // The segment count is the word at offset 116 halved, rounding toward zero. Adding
                // the sign bit before the arithmetic shift makes 5 give 2 and -5 give -2. A count
                // of zero or less skips the loop.
                c.V0 = em.ReadU32(c.S5 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 116, c.V0);
                uint fo = c.V0;
                c.V1 = c.V0 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, fo);
                uint fp = c.V0;
                uint fq = c.V1;
                c.V0 = fp + fq;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, fp, fq);
                uint fr = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 1));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, fr);
                if ((int)c.V0 <= 0) {
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                } else {
                    // Loop state: S0 counts segments from 0 and S1 is the my value, starting at 0.
                    // S3 (8) becomes mx and S2 (16) becomes both width and height.
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    c.S3 = 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    c.S2 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                    c.S1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                    uint fs = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, fs);
                    while (true) {
                        // Interrupts are polled once per segment, so they are still serviced while
                        // many segments are queued.
                        Interrupts.Poll(c, m);
                        c.A1 = c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                        // Every segment is drawn at the same first coordinate, re-read from slots
                        // 56 and 60 because the sort call may change the argument registers.
                        c.V0 = em.ReadU16(c.SP + 56);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                        c.V1 = em.ReadU16(c.SP + 60);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                        c.A2 = 15u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        // my is stored before S1 drops by 16, so segments get my 0, -16, -32 and
                        // so on, kept as 16-bit values.
                        em.WriteU16(c.SP + 42, (ushort)(c.S1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 42, c.S1);
                        uint ft = c.S1;
                        c.S1 = c.S1 - 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-16)), c.S1, ft);
                        em.WriteU16(c.SP + 40, (ushort)(c.S3));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 40, c.S3);
                        em.WriteU16(c.SP + 24, (ushort)(c.S2));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 24, c.S2);
                        em.WriteU16(c.SP + 26, (ushort)(c.S2));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 26, c.S2);
                        em.WriteU16(c.SP + 20, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        em.WriteU16(c.SP + 22, (ushort)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                        c.RA = 2148544320u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // GsSortSprite also takes the scale and rotate fields set above. Every
                        // segment uses the same rotate value and priority 15.
                        CastlevaniaChronicles_main.GsSortSprite(c, m);
                        // The count is recomputed from offset 116 on each pass, not cached. For
                        // example, a value of 6 draws segments with my 0, -16 and -32, then S0
                        // reaches 3 and the loop stops.
                        c.V0 = em.ReadU32(c.S5 + 116);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 116, c.V0);
                        uint fu = c.S0;
                        c.S0 = c.S0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(1)), c.S0, fu);
                        uint fv = c.V0;
                        c.V1 = c.V0 >> 31;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, fv);
                        uint fw = c.V0;
                        uint fx = c.V1;
                        c.V0 = fw + fx;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, fw, fx);
                        uint fy = c.V0;
                        c.V0 = unchecked((uint)((int)c.V0 >> 1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, fy);
                        uint fz = c.S0;
                        uint ga = c.V0;
                        // The comparison is signed, matching the signed count, so the loop runs
                        // while the number drawn is less than the halved value.
                        c.V0 = (uint)((int)fz < (int)ga ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, fz, ga);
                        if (c.V0 == 0) {
                            break;
                        }
                        uint gb = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, gb);
                    }
                    uint gc = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, gc);
                }
                uint gd = c.SP;
                c.A2 = c.SP + 56;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)(56)), c.A2, gd);
                // The second call to func_80028638 uses the words at offsets 88 and 92 and
                // overwrites slots 56 and 60, so the last sprite uses this new point.
                c.A0 = em.ReadU32(c.S5 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 88, c.A0);
                c.A1 = em.ReadU32(c.S5 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S5 + 92, c.A1);
                uint ge = c.SP;
                c.A3 = c.SP + 60;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)(60)), c.A3, ge);
                c.RA = 2148544372u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                uint gf = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, gf);
                // Last sprite is 48x48 with v 0, cx 48, cy back to 480 and priority 13. Attribute
                // 64, tpage 25, and the scale and rotate fields stay as the segment setup left
                // them.
                c.V1 = 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V0 = 480u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                em.WriteU16(c.SP + 32, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 32, c.V1);
                em.WriteU16(c.SP + 34, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                // u is the byte at offset 8 times 48, computed as ((a<<1)+a)<<4 and truncated to 8
                // bits. For example, 2 gives 96, and 6 gives 288, which is stored as 32.
                c.A3 = em.ReadU8(c.S5 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                em.WriteU16(c.SP + 24, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24, c.V1);
                em.WriteU16(c.SP + 26, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26, c.V1);
                c.V1 = em.ReadU16(c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                c.A2 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                em.WriteU8(c.SP + 31, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, 0);
                uint gg = c.A3;
                c.V0 = c.A3 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 1, c.V0, gg);
                uint gh = c.V0;
                uint gi = c.A3;
                c.V0 = gh + gi;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, gh, gi);
                uint gj = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, gj);
                em.WriteU8(c.SP + 30, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                c.V0 = em.ReadU16(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                uint gk = c.V1;
                // 24 is subtracted from both coordinates, so the 48x48 sprite is centred on the
                // second point.
                c.V1 = c.V1 - 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-24)), c.V1, gk);
                em.WriteU16(c.SP + 22, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                uint gl = c.V0;
                c.V0 = c.V0 - 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-24)), c.V0, gl);
                em.WriteU16(c.SP + 20, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                c.RA = 2148544460u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            // Both branches end here: RA and S0..S6 are restored from the frame, and then the 96
            // bytes are released.
            c.RA = em.ReadU32(c.SP + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 92, c.RA);
            c.S6 = em.ReadU32(c.SP + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 88, c.S6);
            c.S5 = em.ReadU32(c.SP + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84, c.S5);
            c.S4 = em.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80, c.S4);
            c.S3 = em.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
            c.S2 = em.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
            c.S1 = em.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            c.S0 = em.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            uint gm = c.SP;
            c.SP = c.SP + 96;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(96)), c.SP, gm);
        }
    }
}
