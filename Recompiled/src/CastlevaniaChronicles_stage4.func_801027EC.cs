/*
 * Draws a composite sprite figure by filling one GsSPRITE-shaped record on the stack at SP+0x20
 * and submitting it six times through GsSortFastSprite, changing position, texture offset and size
 * between calls. The anchor point comes from func_80028638. That call gets two words from the
 * object at A1+0x58 and A1+0x5C, plus pointers to SP+0x48 and SP+0x4C. Every sprite position, and
 * the arguments to func_80011E9C, are offsets from the values found there afterwards. V1 on entry
 * selects neutral or tinted colour, and S4 on entry is passed through as the ordering-table
 * argument. The routine ends by restoring saved registers and releasing a 0x68-byte stack frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801027EC_stage4(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is not a PSMemory; every typed and
            // unaligned memory access below goes through pm.
            var pm = (PSMemory)m;
            // Each WriteWordLeft/WriteWordRight pair stores all four bytes of T1 into
            // SP+0x14..0x17 without needing word alignment, the MIPS swl/swr idiom: the left half
            // addresses the high end (+0x17) and the right half the low end (+0x14). T2 follows at
            // SP+0x18..0x1B. These eight bytes sit inside the buffer at SP+0x10 that func_80011E9C
            // receives later.
            pm.WriteWordLeft((uint)(c.SP + 0x0017), (uint)(c.T1));
            // Each change to memory or registers is mirrored to PgxpCpu when tracking is on, so
            // its shadow state stays in step. Byte and partial stores only invalidate the shadow,
            // while halfword/word stores (Sh/Sw), loads and constants record the value. Register
            // numbers in these calls are MIPS indices, e.g. 29 for SP and 31 for RA.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x0017), c.T1);
            pm.WriteWordRight((uint)(c.SP + 0x0014), (uint)(c.T1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x0014), c.T1);
            pm.WriteWordLeft((uint)(c.SP + 0x001B), (uint)(c.T2));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x001B), c.T2);
            pm.WriteWordRight((uint)(c.SP + 0x0018), (uint)(c.T2));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x0018), c.T2);
            // V1 chooses the colour bytes at SP+0x34..0x36, the r, g and b fields of the sprite
            // record. Both branches also zero the 32-bit attribute word at SP+0x20, so every
            // sprite below is submitted with attribute 0.
            if (c.V1 == 0u) {
                pm.WriteU32((uint)(c.SP + 0x0020), 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 0x0020), 0u);
                // Neutral case: 0x80 on all three channels. V0 still holds 0x80 after the branch,
                // and that value fills the third channel at SP+0x36.
                c.V0 = 0x0080u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                pm.WriteU8((uint)(c.SP + 0x0034), (byte)(c.V0 & 0xFFu));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x0034), c.V0);
                pm.WriteU8((uint)(c.SP + 0x0035), (byte)(c.V0 & 0xFFu));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x0035), c.V0);
            } else {
                pm.WriteU32((uint)(c.SP + 0x0020), 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 0x0020), 0u);
                // Tinted case: r=0x97, g=0x67, and V0 is left at 0x40 so the shared store after
                // the branch writes b=0x40.
                c.V0 = 0x0097u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                pm.WriteU8((uint)(c.SP + 0x0034), (byte)(c.V0 & 0xFFu));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x0034), c.V0);
                c.V0 = 0x0067u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                pm.WriteU8((uint)(c.SP + 0x0035), (byte)(c.V0 & 0xFFu));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x0035), c.V0);
                c.V0 = 0x0040u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Shared blue-channel store; it depends on each branch leaving the intended value in
            // V0.
            pm.WriteU8((uint)(c.SP + 0x0036), (byte)(c.V0 & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x0036), c.V0);
            { uint __ov = (uint)(c.SP); c.A2 = (uint)(c.SP + 0x0048); if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)(6), (byte)(29), unchecked((short)(0x0048)), c.A2, __ov); }
            // Fields fixed for the first draws: tpage 0x1B at SP+0x2C, cx 0x30 at SP+0x30, cy
            // 0x1E4 at SP+0x32. cy changes to 0x1E5 before the third draw. S1 keeps 0x30 and is
            // reused below as the first sprite's width.
            c.V0 = 0x001Bu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.S1 = 0x0030u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            pm.WriteU16((uint)(c.SP + 0x002C), (ushort)(c.V0 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x002C), c.V0);
            c.V0 = 0x01E4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            pm.WriteU16((uint)(c.SP + 0x0030), (ushort)(c.S1 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (uint)(c.SP + 0x0030), c.S1);
            pm.WriteU16((uint)(c.SP + 0x0032), (ushort)(c.V0 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x0032), c.V0);
            // func_80028638 gets the words at A1+0x58 and A1+0x5C as A0/A1, with A2=SP+0x48 and
            // A3=SP+0x4C. This routine reads SP+0x48 and SP+0x4C back after the call as anchor X
            // and Y. The second load overwrites A1, so the object pointer is gone after this
            // point.
            c.A0 = pm.ReadU32((uint)(c.A1 + 0x0058));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A1 + 0x0058), c.A0);
            { uint __ad = (uint)(c.A1 + 0x005C); c.A1 = pm.ReadU32(__ad); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, __ad, c.A1); }
            { uint __ov = (uint)(c.SP); c.A3 = (uint)(c.SP + 0x004C); if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)(7), (byte)(29), unchecked((short)(0x004C)), c.A3, __ov); }
            // RA is set to the address following the call, as a MIPS jal would, before each callee
            // is invoked.
            c.RA = 0x80102858u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            { uint __ov = (uint)(c.SP); c.A0 = (uint)(c.SP + 0x0010); if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)(4), (byte)(29), unchecked((short)(0x0010)), c.A0, __ov); }
            // func_80011E9C receives A0=SP+0x10 (the buffer holding T1/T2 at +4..+0xB), A1=X-7,
            // A2=Y-0x1C8 and A3=9, using the full 32-bit anchor words. Example: X=100, Y=400 gives
            // A1=93 and A2=400-456=-56, which wraps to 0xFFFFFFC8.
            c.A3 = 0x0009u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A1 = pm.ReadU32((uint)(c.SP + 0x0048));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.SP + 0x0048), c.A1);
            c.A2 = pm.ReadU32((uint)(c.SP + 0x004C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.SP + 0x004C), c.A2);
            { uint __ov = c.A1; c.A1 = c.A1 - 0x0007u; if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)(5), (byte)(5), unchecked((short)(-0x0007)), c.A1, __ov); }
            { uint __ov = c.A2; c.A2 = c.A2 - 0x01C8u; if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)(6), (byte)(6), unchecked((short)(-0x01C8)), c.A2, __ov); }
            c.RA = 0x80102874u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80011E9C(c, m);
            { uint __ov = (uint)(c.SP); c.S3 = (uint)(c.SP + 0x0020); if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)(19), (byte)(29), unchecked((short)(0x0020)), c.S3, __ov); }
            // S3 keeps the record address SP+0x20 and S4 the ordering-table argument. Before each
            // GsSortFastSprite call they are copied into A0 and A1 with A2=9, so all six sprites
            // share priority 9.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, (byte)(19), c.A0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, (byte)(20), c.A1);
            c.A2 = 0x0009u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 0x0020u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // First sprite: u=0x20, v=0, width 0x30 (S1), height 0x20 (S0), at x=X-0x16 and
            // y=Y-0x178. Only the low 16 bits of the anchor words are read for positions. Example:
            // X=100, Y=400 gives x=78 and y=24, covering rows 24..55.
            pm.WriteU8((uint)(c.SP + 0x002E), (byte)(c.V0 & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x002E), c.V0);
            c.V0 = pm.ReadU16((uint)(c.SP + 0x0048));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 0x0048), c.V0);
            c.V1 = pm.ReadU16((uint)(c.SP + 0x004C));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 0x004C), c.V1);
            c.S0 = 0x0020u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            pm.WriteU8((uint)(c.SP + 0x002F), (byte)(0u & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x002F), 0u);
            pm.WriteU16((uint)(c.SP + 0x0028), (ushort)(c.S1 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (uint)(c.SP + 0x0028), c.S1);
            pm.WriteU16((uint)(c.SP + 0x002A), (ushort)(c.S0 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, (uint)(c.SP + 0x002A), c.S0);
            { uint __ov = c.V0; c.V0 = c.V0 - 0x0016u; if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)(2), (byte)(2), unchecked((short)(-0x0016)), c.V0, __ov); }
            { uint __ov = c.V1; c.V1 = c.V1 - 0x0178u; if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)(3), (byte)(3), unchecked((short)(-0x0178)), c.V1, __ov); }
            pm.WriteU16((uint)(c.SP + 0x0024), (ushort)(c.V0 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x0024), c.V0);
            pm.WriteU16((uint)(c.SP + 0x0026), (ushort)(c.V1 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 0x0026), c.V1);
            c.RA = 0x801028B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The same record is rewritten right after each call, so each call must have finished
            // reading it before returning.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, (byte)(19), c.A0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, (byte)(20), c.A1);
            // Second sprite keeps tpage, cx, cy and colour, sets u, v, width and height all to
            // 0x20 from S0, and sits at X-0x16, Y-0x158. With Y=400 it starts at y=56, directly
            // under the first sprite's 32 rows.
            c.V0 = pm.ReadU16((uint)(c.SP + 0x0048));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 0x0048), c.V0);
            c.V1 = pm.ReadU16((uint)(c.SP + 0x004C));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 0x004C), c.V1);
            c.A2 = 0x0009u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            pm.WriteU8((uint)(c.SP + 0x002E), (byte)(c.S0 & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x002E), c.S0);
            pm.WriteU8((uint)(c.SP + 0x002F), (byte)(c.S0 & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x002F), c.S0);
            pm.WriteU16((uint)(c.SP + 0x0028), (ushort)(c.S0 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, (uint)(c.SP + 0x0028), c.S0);
            pm.WriteU16((uint)(c.SP + 0x002A), (ushort)(c.S0 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, (uint)(c.SP + 0x002A), c.S0);
            { uint __ov = c.V0; c.V0 = c.V0 - 0x0016u; if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)(2), (byte)(2), unchecked((short)(-0x0016)), c.V0, __ov); }
            { uint __ov = c.V1; c.V1 = c.V1 - 0x0158u; if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)(3), (byte)(3), unchecked((short)(-0x0158)), c.V1, __ov); }
            pm.WriteU16((uint)(c.SP + 0x0024), (ushort)(c.V0 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x0024), c.V0);
            pm.WriteU16((uint)(c.SP + 0x0026), (ushort)(c.V1 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 0x0026), c.V1);
            c.RA = 0x801028F0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, (byte)(19), c.A0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, (byte)(20), c.A1);
            c.A2 = 0x0009u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // Third sprite: cy becomes 0x1E5, and a 16x80 strip (S1=0x10, S0=0x50) is drawn from
            // u=0x70, v=0. From here V1 carries X and V0 carries Y, the reverse of the first two
            // draws, and x has no horizontal offset.
            c.V1 = pm.ReadU16((uint)(c.SP + 0x0048));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 0x0048), c.V1);
            c.V0 = 0x01E5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            pm.WriteU16((uint)(c.SP + 0x0032), (ushort)(c.V0 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x0032), c.V0);
            c.V0 = 0x0070u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // cx is written from S1 before S1 is changed to 0x10, so cx stays 0x30 for the
            // remaining draws.
            pm.WriteU16((uint)(c.SP + 0x0030), (ushort)(c.S1 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (uint)(c.SP + 0x0030), c.S1);
            c.S1 = 0x0010u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            pm.WriteU8((uint)(c.SP + 0x002E), (byte)(c.V0 & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x002E), c.V0);
            c.V0 = pm.ReadU16((uint)(c.SP + 0x004C));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 0x004C), c.V0);
            c.S0 = 0x0050u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            pm.WriteU8((uint)(c.SP + 0x002F), (byte)(0u & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x002F), 0u);
            pm.WriteU16((uint)(c.SP + 0x0028), (ushort)(c.S1 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (uint)(c.SP + 0x0028), c.S1);
            pm.WriteU16((uint)(c.SP + 0x002A), (ushort)(c.S0 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, (uint)(c.SP + 0x002A), c.S0);
            { uint __ov = c.V0; c.V0 = c.V0 - 0x0138u; if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)(2), (byte)(2), unchecked((short)(-0x0138)), c.V0, __ov); }
            // y=Y-0x138; with Y=400 that is 88, so the strip begins exactly where the second
            // sprite ends.
            pm.WriteU16((uint)(c.SP + 0x0024), (ushort)(c.V1 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 0x0024), c.V1);
            pm.WriteU16((uint)(c.SP + 0x0026), (ushort)(c.V0 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x0026), c.V0);
            c.RA = 0x8010293Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, (byte)(19), c.A0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, (byte)(20), c.A1);
            c.V1 = pm.ReadU16((uint)(c.SP + 0x0048));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 0x0048), c.V1);
            c.V0 = pm.ReadU16((uint)(c.SP + 0x004C));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 0x004C), c.V0);
            c.A2 = 0x0009u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // Fourth and fifth strips share u=0x60 (S2), keep the 16x80 size and x=X, and step y
            // down by 80 each time: Y-0xE8 and Y-0x98, i.e. 168 and 248 for Y=400.
            c.S2 = 0x0060u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            pm.WriteU8((uint)(c.SP + 0x002E), (byte)(c.S2 & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x002E), c.S2);
            pm.WriteU8((uint)(c.SP + 0x002F), (byte)(0u & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x002F), 0u);
            pm.WriteU16((uint)(c.SP + 0x0028), (ushort)(c.S1 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (uint)(c.SP + 0x0028), c.S1);
            pm.WriteU16((uint)(c.SP + 0x002A), (ushort)(c.S0 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, (uint)(c.SP + 0x002A), c.S0);
            { uint __ov = c.V0; c.V0 = c.V0 - 0x00E8u; if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)(2), (byte)(2), unchecked((short)(-0x00E8)), c.V0, __ov); }
            pm.WriteU16((uint)(c.SP + 0x0024), (ushort)(c.V1 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 0x0024), c.V1);
            pm.WriteU16((uint)(c.SP + 0x0026), (ushort)(c.V0 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x0026), c.V0);
            c.RA = 0x80102974u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, (byte)(19), c.A0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, (byte)(20), c.A1);
            c.V1 = pm.ReadU16((uint)(c.SP + 0x0048));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 0x0048), c.V1);
            c.V0 = pm.ReadU16((uint)(c.SP + 0x004C));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 0x004C), c.V0);
            c.A2 = 0x0009u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            pm.WriteU8((uint)(c.SP + 0x002E), (byte)(c.S2 & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x002E), c.S2);
            pm.WriteU8((uint)(c.SP + 0x002F), (byte)(0u & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x002F), 0u);
            pm.WriteU16((uint)(c.SP + 0x0028), (ushort)(c.S1 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (uint)(c.SP + 0x0028), c.S1);
            pm.WriteU16((uint)(c.SP + 0x002A), (ushort)(c.S0 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, (uint)(c.SP + 0x002A), c.S0);
            { uint __ov = c.V0; c.V0 = c.V0 - 0x0098u; if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)(2), (byte)(2), unchecked((short)(-0x0098)), c.V0, __ov); }
            pm.WriteU16((uint)(c.SP + 0x0024), (ushort)(c.V1 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 0x0024), c.V1);
            pm.WriteU16((uint)(c.SP + 0x0026), (ushort)(c.V0 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x0026), c.V0);
            c.RA = 0x801029A8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, (byte)(19), c.A0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, (byte)(20), c.A1);
            c.V1 = pm.ReadU16((uint)(c.SP + 0x0048));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 0x0048), c.V1);
            c.V0 = pm.ReadU16((uint)(c.SP + 0x004C));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 0x004C), c.V0);
            c.A2 = 0x0009u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // Last strip takes u from S0 (0x50, the same value used as height) and y=Y-0x48, which
            // is 328 for Y=400. Together the four strips cover rows 88..407 with no gaps or
            // overlap.
            pm.WriteU8((uint)(c.SP + 0x002E), (byte)(c.S0 & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x002E), c.S0);
            pm.WriteU8((uint)(c.SP + 0x002F), (byte)(0u & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x002F), 0u);
            pm.WriteU16((uint)(c.SP + 0x0028), (ushort)(c.S1 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (uint)(c.SP + 0x0028), c.S1);
            pm.WriteU16((uint)(c.SP + 0x002A), (ushort)(c.S0 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, (uint)(c.SP + 0x002A), c.S0);
            { uint __ov = c.V0; c.V0 = c.V0 - 0x0048u; if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)(2), (byte)(2), unchecked((short)(-0x0048)), c.V0, __ov); }
            pm.WriteU16((uint)(c.SP + 0x0024), (ushort)(c.V1 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 0x0024), c.V1);
            pm.WriteU16((uint)(c.SP + 0x0026), (ushort)(c.V0 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x0026), c.V0);
            c.RA = 0x801029DCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // Epilogue: on entry, SP must already point at a 0x68-byte frame with RA and S0..S4
            // saved at SP+0x50..0x64. They are restored here and the frame is released. S0..S3
            // were all overwritten above, so without this restore the caller would see changed
            // callee-saved registers.
            c.RA = pm.ReadU32((uint)(c.SP + 0x0064));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 0x0064), c.RA);
            c.S4 = pm.ReadU32((uint)(c.SP + 0x0060));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 0x0060), c.S4);
            c.S3 = pm.ReadU32((uint)(c.SP + 0x005C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 0x005C), c.S3);
            c.S2 = pm.ReadU32((uint)(c.SP + 0x0058));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 0x0058), c.S2);
            c.S1 = pm.ReadU32((uint)(c.SP + 0x0054));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 0x0054), c.S1);
            c.S0 = pm.ReadU32((uint)(c.SP + 0x0050));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 0x0050), c.S0);
            { uint __ov = c.SP; c.SP = c.SP + 0x0068u; if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)(29), (byte)(29), unchecked((short)(0x0068)), c.SP, __ov); }
        }
    }
}
