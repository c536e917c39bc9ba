/*
 * Two tails of a routine that share one 1280-byte stack frame, with RA, FP and S0–S7 saved at
 * SP+1240 to SP+1276. Each tail finishes its own work, reloads those registers and pops the frame.
 * func_8010E9FC stores three halfwords into the record S3 points to. func_8010EB18 builds a sprite
 * block at SP+16 and submits it several times through GsSortFastSprite and GsSortFlipSprite,
 * changing position, texture bytes and attribute between calls. Each emulated step is mirrored to
 * PgxpCpu only when Pgxp.CpuTracking is on, using MIPS register numbers (2 = V0, 3 = V1, 29 = SP,
 * 31 = RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Writes halfwords at S3+22, S3+30 and S3+32, then unwinds the frame. The offsets 22 and 32
    /// both get V1 and offset 30 gets the constant 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010E9FC_stage7(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory, because the byte and
        // halfword accessors used below come from that type.
        PSMemory e = (PSMemory)m;
        c.V0 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // These stores go through the caller's S3, so they must run before S3 is reloaded from
        // SP+1252 further down.
        e.WriteU16(c.S3 + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 22u, c.V1);
        e.WriteU16(c.S3 + 30u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 30u, c.V0);
        e.WriteU16(c.S3 + 32u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 32u, c.V1);
        // Every reload is SP-relative, so all of them have to run before SP is moved past the
        // frame.
        c.RA = e.ReadU32(c.SP + 1276u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 1276u, c.RA);
        c.FP = e.ReadU32(c.SP + 1272u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 1272u, c.FP);
        c.S7 = e.ReadU32(c.SP + 1268u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 1268u, c.S7);
        c.S6 = e.ReadU32(c.SP + 1264u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 1264u, c.S6);
        c.S5 = e.ReadU32(c.SP + 1260u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 1260u, c.S5);
        c.S4 = e.ReadU32(c.SP + 1256u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 1256u, c.S4);
        c.S3 = e.ReadU32(c.SP + 1252u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 1252u, c.S3);
        c.S2 = e.ReadU32(c.SP + 1248u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 1248u, c.S2);
        c.S1 = e.ReadU32(c.SP + 1244u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 1244u, c.S1);
        c.S0 = e.ReadU32(c.SP + 1240u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 1240u, c.S0);
        var r0 = c.SP;
        // Popping 1280 bytes leaves SP pointing at the caller's frame again.
        c.SP = c.SP + 1280u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 1280, c.SP, r0);
    }

    /// <summary>
    /// Draws a group of sprites from one block at SP+16, then unwinds the same 1280-byte frame. The
    /// block's layout matches the libgs GsSPRITE: attribute word at +16, x/y at +20/+22,
    /// width/height at +24/+26, and u/v bytes at +30/+31. Later sprites reuse whatever fields are
    /// not rewritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010EB18_stage7(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        // The first sprite takes its x/y from V0/V1 as they arrive. A0–A2 and the rest of the
        // block are also used as the caller left them.
        e.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        e.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        // RA is loaded with the emulated return address before each call, as a real jal would do,
        // so the callee sees the same RA.
        c.RA = 2148592420u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        var r0 = c.SP;
        // A0 again points at the sprite block.
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, r0);
        // The word at SP+1280 lies just past this frame, in the caller's area. It is reloaded as
        // A1 before every call because the previous call may have changed A1. A2 = 12 is passed as
        // the third argument each time.
        c.A1 = e.ReadU32(c.SP + 1280u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 1280u, c.A1);
        c.V1 = e.ReadU16(c.SP + 1224u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1224u, c.V1);
        c.V0 = e.ReadU16(c.SP + 1228u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 1228u, c.V0);
        c.A2 = 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // Second sprite: u = 0 and v = low byte of S1. Width and height both come from S0, so the
        // sprite is square.
        e.WriteU8(c.SP + 30u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, 0u);
        e.WriteU8(c.SP + 31u, (byte)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.S1);
        e.WriteU16(c.SP + 24u, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
        e.WriteU16(c.SP + 26u, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
        // Positions are built from the halfwords at SP+1224 (x) and SP+1228 (y). For x = 100 and y
        // = 50, the sprites land at (100,66), (116,66), (100,82) and (112,82).
        var r1 = c.V0;
        c.V0 = c.V0 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, r1);
        e.WriteU16(c.SP + 20u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
        e.WriteU16(c.SP + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
        c.RA = 2148592472u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        var r2 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, r2);
        c.A1 = e.ReadU32(c.SP + 1280u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 1280u, c.A1);
        c.V0 = e.ReadU16(c.SP + 1224u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 1224u, c.V0);
        c.V1 = e.ReadU16(c.SP + 1228u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1228u, c.V1);
        c.A2 = 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        e.WriteU8(c.SP + 30u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, 0u);
        e.WriteU8(c.SP + 31u, (byte)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.S1);
        e.WriteU16(c.SP + 24u, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
        e.WriteU16(c.SP + 26u, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
        // Third sprite: the same texture bytes as the second, shifted 16 right and 16 down.
        var r3 = c.V0;
        c.V0 = c.V0 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, r3);
        var r4 = c.V1;
        c.V1 = c.V1 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, r4);
        e.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        e.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        c.RA = 2148592528u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        var r5 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, r5);
        c.A2 = 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A1 = e.ReadU32(c.SP + 1280u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 1280u, c.A1);
        // The attribute word is read back and bit 22 (0x400000) is ORed in. The block is never
        // reset afterwards, so that bit stays set for every later sprite, including the one from
        // the table.
        c.V0 = e.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
        c.T0 = e.ReadU16(c.SP + 1224u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 1224u, c.T0);
        c.V1 = e.ReadU16(c.SP + 1228u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1228u, c.V1);
        c.A3 = 4194304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        // Fourth sprite: u and v switch to the low bytes of S4 and S2. It is sorted through
        // GsSortFlipSprite instead of the fast variant.
        e.WriteU8(c.SP + 30u, (byte)c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.S4);
        e.WriteU8(c.SP + 31u, (byte)c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.S2);
        e.WriteU16(c.SP + 24u, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
        e.WriteU16(c.SP + 26u, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
        var r6 = c.V0;
        var r7 = c.A3;
        c.V0 = r6 | r7;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, r6, r7);
        var r8 = c.V1;
        c.V1 = c.V1 + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 32, c.V1, r8);
        e.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        e.WriteU16(c.SP + 20u, (ushort)c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.SP + 20u, c.T0);
        e.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        c.RA = 2148592596u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // Fifth sprite: u/v and the attribute are not rewritten, so they keep S4, S2 and the
        // bit-22 attribute from the fourth sprite.
        var r9 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, r9);
        c.A1 = e.ReadU32(c.SP + 1280u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 1280u, c.A1);
        c.V0 = e.ReadU16(c.SP + 1224u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 1224u, c.V0);
        c.V1 = e.ReadU16(c.SP + 1228u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1228u, c.V1);
        c.A2 = 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        e.WriteU16(c.SP + 24u, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
        e.WriteU16(c.SP + 26u, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
        // The x offset of 12 comes from A2, which still holds the argument 12 at this point.
        var ra = c.V0;
        var rb = c.A2;
        c.V0 = ra + rb;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, ra, rb);
        var rc = c.V1;
        c.V1 = c.V1 + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 32, c.V1, rc);
        e.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        e.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        c.RA = 2148592900u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // The byte at S3+5 decides whether one more sprite is drawn. Only the value 3 draws it.
        c.V1 = e.ReadU8(c.S3 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            // Any other value only sets V1 to SP+1152. V1 is not among the reloaded registers, so
            // it returns holding that address.
            var rd = c.SP;
            c.V1 = c.SP + 1152u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 1152, c.V1, rd);
        } else {
            var re = c.SP;
            c.V1 = c.SP + 1152u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 1152, c.V1, re);
            // The table at SP+1152 has 4-byte entries, indexed by the byte at S3+9 plus 4. For a
            // byte of 2: S0 = 6, offset = 24, and the entry is read from SP+1176.
            c.V0 = e.ReadU8(c.S3 + 9u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // A1 briefly carries the y halfword into SP+22. It must be stored before A1 is
            // reloaded with the word from SP+1280.
            c.A1 = e.ReadU16(c.SP + 1228u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 1228u, c.A1);
            var rf = c.V0;
            // S0 is overwritten here; the reload from SP+1240 below restores the caller's value.
            c.S0 = c.V0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 4, c.S0, rf);
            var rg = c.S0;
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, rg);
            var rh = c.V1;
            var ri = c.V0;
            c.V1 = rh + ri;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rh, ri);
            // Entry bytes 0 to 3 become u, v, width and height, in that order. Width and height
            // are zero-extended into halfwords.
            c.V0 = e.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            e.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.A2 = e.ReadU8(c.V1 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.V0 = e.ReadU16(c.SP + 1224u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 1224u, c.V0);
            e.WriteU16(c.SP + 22u, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 22u, c.A1);
            c.A1 = e.ReadU32(c.SP + 1280u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 1280u, c.A1);
            e.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            e.WriteU8(c.SP + 31u, (byte)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.A2);
            c.V0 = e.ReadU8(c.V1 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var rj = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, rj);
            e.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            c.V0 = e.ReadU8(c.V1 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A2 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            e.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            c.RA = 2148593000u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // x/y come from SP+1224/SP+1228 without any offset, and the priority argument is 12
            // again.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        // Both branches meet here and run the same register reloads and frame pop as
        // func_8010E9FC.
        c.RA = e.ReadU32(c.SP + 1276u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 1276u, c.RA);
        c.FP = e.ReadU32(c.SP + 1272u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 1272u, c.FP);
        c.S7 = e.ReadU32(c.SP + 1268u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 1268u, c.S7);
        c.S6 = e.ReadU32(c.SP + 1264u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 1264u, c.S6);
        c.S5 = e.ReadU32(c.SP + 1260u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 1260u, c.S5);
        c.S4 = e.ReadU32(c.SP + 1256u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 1256u, c.S4);
        c.S3 = e.ReadU32(c.SP + 1252u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 1252u, c.S3);
        c.S2 = e.ReadU32(c.SP + 1248u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 1248u, c.S2);
        c.S1 = e.ReadU32(c.SP + 1244u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 1244u, c.S1);
        c.S0 = e.ReadU32(c.SP + 1240u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 1240u, c.S0);
        var rk = c.SP;
        c.SP = c.SP + 1280u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 1280, c.SP, rk);
    }
}
