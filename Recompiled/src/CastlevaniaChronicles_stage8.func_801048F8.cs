/*
 * Decrements a 16-bit countdown at offset 86 of the object passed in A1. When the countdown
 * reaches zero it passes that object to func_80029720 and returns. Otherwise it builds a parameter
 * block on the stack, calls func_80028638, then uses the low nibble of the object's byte 8 to pick
 * a row in two tables. It then submits up to four sprites through GsSortFlipSprite, stopping early
 * at a table entry whose second byte is zero. RA and S0–S3 are saved in an 88-byte frame and
 * restored at L0 on both paths.
 */
#pragma warning disable CS0649
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage8 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801048F8(CpuContext c, IMemory m) {
        // p keeps the incoming SP so the PGXP mirror of the frame allocation can see the value
        // before the change.
        var e = (PSMemory)m; uint p = c.SP;
        {
            // Reserves 88 bytes of stack. The saved registers sit at 64..80, and 16..63 hold the
            // sprite parameter block and two slots that func_80028638 receives.
            c.SP = c.SP - 88;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-88)), c.SP, p); }
        }
        // RA and S0–S3 are saved because this method reuses all of them and calls other routines.
        // L0 reloads them from the same offsets.
        e.WriteU32(c.SP + 80u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 80u, c.RA); }
        e.WriteU32(c.SP + 76u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 76u, c.S3); }
        e.WriteU32(c.SP + 72u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 72u, c.S2); }
        e.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 68u, c.S1); }
        e.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 64u, c.S0); }
        // Read, decrement and write back the 16-bit countdown stored at offset 86 of the A1
        // object.
        c.V0 = e.ReadU16(c.A1 + 86u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 86u, c.V0); }
        {
            uint val = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, val); }
        }
        e.WriteU16(c.A1 + 86u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 86u, c.V0); }
        {
            uint val = c.V0;
            // Masking to 16 bits makes the test match the stored halfword. Example: 0 becomes
            // 0xFFFFFFFF, which is stored and masked as 65535, so it counts as nonzero; 1 becomes
            // 0 and takes the else branch.
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)65535), c.V0, val); }
        }
        if (c.V0 != 0u) {
            // Both branches keep the caller's A0 in S3. In the drawing loop S3 becomes A1 for each
            // GsSortFlipSprite call.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
        } else {
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
            // Expired countdown: the object moves from A1 into A0 as the sole argument, and after
            // the call control skips the drawing and goes straight to the epilogue.
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, c.A0); }
            c.RA = 2148550964u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80029720(c, m);
            goto L0;
        }
        // Fixed halfwords at SP+28, SP+32 and SP+34 and zeros at SP+40 and SP+42 fill the parts of
        // the parameter block that stay the same across loop iterations.
        c.V0 = 27u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 28u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28u, c.V0); }
        c.V0 = 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32u, c.V0); }
        c.V0 = 490u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34u, c.V0); }
        e.WriteU16(c.SP + 42u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 42u, 0u); }
        e.WriteU16(c.SP + 40u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 40u, 0u); }
        c.V0 = e.ReadU16(c.A1 + 86u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 86u, c.V0); }
        {
            uint val = c.SP;
            // A2 and A3 point at stack slots SP+56 and SP+60. The loop later reads halfwords from
            // these slots and adds them to the sprite coordinates.
            c.A2 = c.SP + 56u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, val); }
        }
        {
            uint val = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, val); }
        }
        // The countdown shifted left by 2 is stored as a single byte, so it wraps. Example: 70 <<
        // 2 = 280, which stores 24. The same value goes into SP+36, SP+37 and SP+38.
        e.WriteU8(c.SP + 36u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 36u, c.V0); }
        c.V0 = e.ReadU16(c.A1 + 86u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 86u, c.V0); }
        // S2 counts the sprites submitted and caps the loop at four.
        c.S2 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        {
            uint val = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, val); }
        }
        e.WriteU8(c.SP + 37u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 37u, c.V0); }
        c.V0 = e.ReadU16(c.A1 + 86u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 86u, c.V0); }
        {
            uint val = c.SP;
            c.A3 = c.SP + 60u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, unchecked((short)60), c.A3, val); }
        }
        {
            uint val = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, val); }
        }
        e.WriteU8(c.SP + 38u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 38u, c.V0); }
        // The words at offsets 88 and 92 become A0 and A1 for func_80028638.
        c.A0 = e.ReadU32(c.A1 + 88u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1 + 88u, c.A0); }
        // Byte 8 is read before A1 is overwritten. Only its low 4 bits are kept, giving a row
        // index from 0 to 15.
        c.S0 = e.ReadU8(c.A1 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(16); }
        // The address is taken first because the load replaces A1 itself.
        uint address = c.A1 + 92u;
        c.A1 = e.ReadU32(address);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, address, c.A1); }
        {
            uint val = c.S0;
            c.S0 = c.S0 & 15u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(16, 16, unchecked((ushort)15), c.S0, val); }
        }
        c.RA = 2148551072u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80028638(c, m);
        // S1 = first table base + index*8, giving 8-byte rows. S0 = second table base + index*3,
        // giving 3-byte rows. Example: index 2 gives base+16 and base+6.
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        {
            uint val = c.V0;
            c.V0 = c.V0 - 30520;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-30520)), c.V0, val); }
        }
        {
            uint val = c.S0;
            c.V1 = c.S0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 3, c.V1, val); }
        }
        {
            uint v0 = c.V1;
            uint v1 = c.V0;
            c.S1 = v0 + v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 3, 2, c.S1, v0, v1); }
        }
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        {
            uint val = c.V1;
            c.V1 = c.V1 - 30580;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-30580)), c.V1, val); }
        }
        {
            uint val = c.S0;
            c.V0 = c.S0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 1, c.V0, val); }
        }
        {
            uint v0 = c.V0;
            uint v1 = c.S0;
            c.V0 = v0 + v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, v0, v1); }
        }
        {
            uint v0 = c.V0;
            uint v1 = c.V1;
            c.S0 = v0 + v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 3, c.S0, v0, v1); }
        }
        do {
            // Interrupts are polled once per sprite before any memory is read for it.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = e.ReadU8(c.S0 + 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // A zero second byte in the current 3-byte entry ends the loop before anything is
            // drawn for that entry.
            if (c.V0 == 0u) {
                c.V0 = 1342177280u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                break;
            }
            c.V0 = 1342177280u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The word at SP+16 is the entry's first byte shifted left 23 and ORed into the fixed
            // high constant. Example: byte 3 sets 3<<23 = 0x01800000 on top of that constant.
            c.V1 = e.ReadU8(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            {
                uint val = c.V1;
                c.V1 = c.V1 << 23;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 23, c.V1, val); }
            }
            {
                uint v0 = c.V1;
                uint v1 = c.V0;
                c.V1 = v0 | v1;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, v0, v1); }
            }
            e.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16u, c.V1); }
            c.V0 = e.ReadU8(c.S0 + 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            {
                uint val = c.SP;
                // A0 points at the block starting at SP+16, and the pointer is passed to
                // GsSortFlipSprite.
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, val); }
            }
            // The entry's second and third bytes go to SP+30 and SP+31.
            e.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
            c.V0 = e.ReadU8(c.S0 + 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
            e.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V0); }
            c.V0 = e.ReadU16(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1, c.V0); }
            c.V1 = e.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 56u, c.V1); }
            {
                uint val = c.V0;
                // The halfword at SP+20 is the SP+56 value plus the row's first halfword minus 56.
                // Example: 100 + 60 - 56 = 104.
                c.V0 = c.V0 - 56;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-56)), c.V0, val); }
            }
            {
                uint v0 = c.V1;
                uint v1 = c.V0;
                c.V1 = v0 + v1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, v0, v1); }
            }
            c.V0 = e.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 60u, c.V0); }
            // A2 is fixed at 13 for every GsSortFlipSprite call.
            c.A2 = 13u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            e.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20u, c.V1); }
            c.V1 = e.ReadU16(c.S1 + 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 2u, c.V1); }
            {
                uint val = c.S2;
                c.S2 = c.S2 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, val); }
            }
            {
                // The halfword at SP+22 is the SP+60 value plus the row's second halfword minus
                // 32.
                uint v0 = c.V0;
                uint v1 = c.V1;
                c.V0 = v0 + v1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, v0, v1); }
            }
            {
                uint val = c.V0;
                c.V0 = c.V0 - 32;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-32)), c.V0, val); }
            }
            e.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22u, c.V0); }
            // The row's third and fourth halfwords are copied unchanged into SP+24 and SP+26.
            c.V0 = e.ReadU16(c.S1 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 4u, c.V0); }
            {
                uint val = c.S0;
                // Each pass advances S0 by one 3-byte entry and S1 by one 8-byte row, so
                // consecutive sprites read consecutive table entries.
                c.S0 = c.S0 + 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)3), c.S0, val); }
            }
            e.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24u, c.V0); }
            c.V0 = e.ReadU16(c.S1 + 6u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 6u, c.V0); }
            {
                uint val = c.S1;
                c.S1 = c.S1 + 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)8), c.S1, val); }
            }
            e.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26u, c.V0); }
            c.RA = 2148551244u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            {
                uint val = c.S2;
                // Signed compare on the updated count. The loop repeats while fewer than four
                // sprites have been submitted.
                c.V0 = ((int)c.S2 < 4) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, unchecked((short)4), c.V0, val); }
            }
        } while (c.V0 != 0u);
        // Both the expired-countdown branch and the end of drawing arrive here. The epilogue
        // reloads the saved registers and releases the 88-byte frame.
        L0:
        c.RA = e.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 80u, c.RA); }
        c.S3 = e.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 76u, c.S3); }
        c.S2 = e.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 72u, c.S2); }
        c.S1 = e.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 68u, c.S1); }
        c.S0 = e.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 64u, c.S0); }
        {
            uint val = c.SP;
            c.SP = c.SP + 88;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)88), c.SP, val); }
        }
        return;
    }
}
