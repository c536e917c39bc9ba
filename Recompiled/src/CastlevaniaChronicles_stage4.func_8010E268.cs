/*
 * Updates one object record, whose address arrives in A0, on each call. A countdown at offset 140
 * runs toward zero; when it reaches zero it is reloaded with 7 and an index at offset 136 steps
 * through 0 to 3. func_80012B8C is then called with the words at 88 and 92 and an adjusted global
 * word pair, and the low byte at 116 is turned one step of size [132] toward its result, wrapping
 * at 256. That byte and a counter at 124 drive func_8001468C and two func_8001478C calls, whose
 * results set the words at 96 and 100, and byte 6 records a comparison against the word at 88.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010E268(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the runtime passes any other IMemory
        // implementation, since every access below goes through PSMemory.
        var mem = (PSMemory)m;

        // These temporaries keep each operand's value from before the operation, because the PGXP
        // calls need both the old and the new value of a register.
        uint _t0;
        uint _t1;
        uint _t2;
        uint _t3;
        uint _t4;
        uint _t6;
        uint _t7;

        uint _t1_orig;
        uint _t3_orig;
        uint _t10_orig;
        uint _t12_orig;

        // Opens a 40-byte frame. Saved S0, S1 and RA go at SP+24, SP+28 and SP+32, and the
        // halfwords at SP+16 and SP+18 serve as result slots for func_8001468C.
        c.SP = c.SP - 40u;
        // PGXP: propagate raw SP change
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            // The PGXP register arguments use MIPS register numbers: 2/3 are V0/V1, 4 to 7 are A0
            // to A3, 16/17 are S0/S1, 29 is SP and 31 is RA.
            PgxpCpu.Addi(29, 29, (short)(-40), c.SP, c.SP + 40u);
        }
        mem.WriteU32(c.SP + 24u, c.S0);
        // PGXP: propagate store S0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        }
        // S0 holds the record pointer for the whole function; as a saved register it survives the
        // three calls below.
        c.S0 = c.A0;
        // PGXP: propagate move S0=A0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, (uint)(int)c.S0);
        }
        mem.WriteU32(c.SP + 32u, c.RA);
        // PGXP: propagate store RA
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        }
        mem.WriteU32(c.SP + 28u, c.S1);
        // PGXP: propagate store S1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        }
        c.V0 = mem.ReadU32(c.S0 + 140u);
        // PGXP: propagate load V0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 140u, c.V0);
        }
        // The countdown is stored back only when it was positive. For a value of 1 the stored
        // result is 0, while 0 or a negative value stays unchanged in memory, because the
        // decrement on that branch only touches V0.
        if ((int)c.V0 <= 0)
        {
            _t0 = c.V0;
            c.V0 = c.V0 - 1u;
            // PGXP: propagate addi V0=V0+-1
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(-1), c.V0, _t0);
            }
        }
        else
        {
            _t0 = c.V0;
            c.V0 = c.V0 - 1u;
            // PGXP: propagate addi V0=V0+-1
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(-1), c.V0, _t0);
            }
            mem.WriteU32(c.S0 + 140u, c.V0);
            // PGXP: propagate store V0
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 140u, c.V0);
            }
        }
        // The value is re-read from memory rather than taken from V0, so an untouched zero or
        // negative counter is tested as stored.
        c.V0 = mem.ReadU32(c.S0 + 140u);
        // PGXP: propagate load V0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 140u, c.V0);
        }
        // A nonzero countdown skips the reload. Both branches leave the same upper-half constant
        // in V0, so the later V0 - 22520 addresses the same global word either way.
        if (c.V0 != 0u)
        {
            c.V0 = 2147876864u;
            // PGXP: propagate lui V0=2147876864
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            c.V0 = 2147876864u;
            // PGXP: propagate lui V0=2147876864
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = mem.ReadU32(c.S0 + 136u);
            // PGXP: propagate load V0
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 136u, c.V0);
            }
            // The countdown restarts at 7, so after the initial run the index below advances once
            // every eighth call that arrives with the counter at 1.
            c.V1 = 7u;
            // PGXP: propagate const V1=7
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            mem.WriteU32(c.S0 + 140u, c.V1);
            // PGXP: propagate store V1
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 140u, c.V1);
            }
            _t10_orig = c.V0;
            c.V0 = c.V0 + 1u;
            // PGXP: propagate addi V0=V0+1
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)1, c.V0, _t10_orig);
            }
            _t12_orig = c.V0;
            // The mask keeps the index cycling 0, 1, 2, 3: for example a stored 3 becomes 4 & 3 =
            // 0.
            c.V0 = c.V0 & 3u;
            // PGXP: propagate andi V0=V0.and.3
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, (ushort)3, c.V0, _t12_orig);
            }
            mem.WriteU32(c.S0 + 136u, c.V0);
            // PGXP: propagate store V0
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 136u, c.V0);
            }
            c.V0 = 2147876864u;
            // PGXP: propagate lui V0=2147876864
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        _t10_orig = c.V0;
        // V1 is the base of a two-word global pair; the word at +0 is loaded into A2 and the word
        // at +4 into A3.
        c.V1 = c.V0 - 22520u;
        // PGXP: propagate addi V1=V0+-22520
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 2, (short)(-22520), c.V1, _t10_orig);
        }
        // A0 and A1 pass the record's words at 88 and 92 as the first two arguments.
        c.A0 = mem.ReadU32(c.S0 + 88u);
        // PGXP: propagate load A0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
        }
        c.A1 = mem.ReadU32(c.S0 + 92u);
        // PGXP: propagate load A1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
        }
        c.A2 = mem.ReadU32(c.V0 - 22520u);
        // PGXP: propagate load A2
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, c.V0 - 22520u, c.A2);
        }
        c.A3 = mem.ReadU32(c.V1 + 4u);
        // PGXP: propagate load A3
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(7, c.V1 + 4u, c.A3);
        }
        _t6 = c.A2;
        // The two global words are offset by -4096 and -8192 before being passed.
        c.A2 = c.A2 - 4096u;
        // PGXP: propagate addi A2=A2+-4096
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 6, (short)(-4096), c.A2, _t6);
        }
        _t7 = c.A3;
        c.A3 = c.A3 - 8192u;
        // PGXP: propagate addi A3=A3+-8192
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(7, 7, (short)(-8192), c.A3, _t7);
        }
        // RA is set to a fixed address, the value a jump-and-link would leave, so the register
        // state matches the call site.
        c.RA = 2148590300u;
        // PGXP: propagate const RA=2148590300
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // The call's result comes back in V0 and is used as the target value for the byte at 116.
        CastlevaniaChronicles_main.func_80012B8C(c, m);
        // Only the low byte of the word at 116 takes part in the direction test. Byte loads are
        // not tracked, so PGXP just invalidates V1.
        c.V1 = mem.ReadU8(c.S0 + 116u);
        // PGXP: propagate load V1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // S1 holds the step size from offset 132 and is added or subtracted below.
        c.S1 = mem.ReadU32(c.S0 + 132u);
        // PGXP: propagate load S1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.S0 + 132u, c.S1);
        }
        _t3_orig = c.V0;
        _t4 = c.V1;
        // Shifting the difference left by 24 leaves only its low byte, with bit 7 as the sign, so
        // the test picks the shorter way around a 256 cycle. Example: target 10 and current 250
        // give 10 - 250 = -240, whose low byte is 16, which is not negative, so the step is added
        // and 250 moves up toward 10 across the wrap.
        c.V0 = _t3_orig - _t4;
        // PGXP: propagate subu V0=V0-V1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 2, 3, c.V0, _t3_orig, _t4);
        }
        _t1_orig = c.V0;
        c.V0 = c.V0 << 24;
        // PGXP: propagate sll V0=V0<<24
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 24, c.V0, _t1_orig);
        }
        if ((int)c.V0 >= 0)
        {
            // On this path the target lies 0 to 127 steps ahead, so the step is added to the full
            // word.
            c.V0 = mem.ReadU32(c.S0 + 116u);
            // PGXP: propagate load V0
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
            }
            _t1 = c.V0;
            _t2 = c.S1;
            c.V0 = _t1 + _t2;
            // PGXP: propagate addu V0=V0+S1
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 17, c.V0, _t1, _t2);
            }
        }
        else
        {
            // On this path the target lies 128 to 255 steps ahead, which is nearer going down, so
            // the step is subtracted.
            c.V0 = mem.ReadU32(c.S0 + 116u);
            // PGXP: propagate load V0
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
            }
            _t12_orig = c.V0;
            _t10_orig = c.S1;
            c.V0 = _t12_orig - _t10_orig;
            // PGXP: propagate subu V0=V0-S1
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 17, c.V0, _t12_orig, _t10_orig);
            }
        }
        // The whole word is written back, but only its low byte is read again below.
        mem.WriteU32(c.S0 + 116u, c.V0);
        // PGXP: propagate store V0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
        }
        _t12_orig = c.SP;
        // A1 and A2 point func_8001468C at the two halfword slots in the frame, which are read
        // back after the call.
        c.A1 = c.SP + 16u;
        // PGXP: propagate addi A1=SP+16
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 29, (short)16, c.A1, _t12_orig);
        }
        // The updated low byte is passed as the first argument.
        c.A0 = mem.ReadU8(c.S0 + 116u);
        // PGXP: propagate load A0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(4);
        }
        _t12_orig = c.SP;
        c.A2 = c.SP + 18u;
        // PGXP: propagate addi A2=SP+18
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 29, (short)18, c.A2, _t12_orig);
        }
        c.RA = 2148590368u;
        // PGXP: propagate const RA=2148590368
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_8001468C(c, m);
        // The counter at 124 advances by one modulo 256, so 255 wraps to 0.
        c.V0 = mem.ReadU32(c.S0 + 124u);
        // PGXP: propagate load V0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 124u, c.V0);
        }
        _t10_orig = c.V0;
        c.V0 = c.V0 + 1u;
        // PGXP: propagate addi V0=V0+1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, (short)1, c.V0, _t10_orig);
        }
        _t10_orig = c.V0;
        c.V0 = c.V0 & 255u;
        // PGXP: propagate andi V0=V0.and.255
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, (ushort)255, c.V0, _t10_orig);
        }
        mem.WriteU32(c.S0 + 124u, c.V0);
        // PGXP: propagate store V0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 124u, c.V0);
        }
        // Both frame halfwords are sign-extended, so the values the callee wrote there keep their
        // sign when scaled below.
        c.V0 = (uint)(short)mem.ReadU16(c.SP + 16u);
        // PGXP: propagate load V0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.SP + 16u, c.V0);
        }
        // The counter is read as a halfword; it never exceeds 255 after the mask above, so zero
        // extension gives the same value as the Lh mirrored to PGXP.
        c.A1 = mem.ReadU16(c.S0 + 124u);
        // PGXP: propagate load A1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(5, c.S0 + 124u, c.A1);
        }
        c.V1 = (uint)(short)mem.ReadU16(c.SP + 18u);
        // PGXP: propagate load V1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.SP + 18u, c.V1);
        }
        _t1_orig = c.A1;
        // The shift pair sign-extends the low 16 bits of the counter into A0 as the argument for
        // the next call; values 0 to 255 pass through unchanged.
        c.A0 = c.A1 << 16;
        // PGXP: propagate sll A0=A1<<16
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(4, 5, 16, c.A0, _t1_orig);
        }
        _t3_orig = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        // PGXP: propagate sra A0=A0>>16
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(4, 4, 16, c.A0, _t3_orig);
        }
        // The unscaled values written here are overwritten a few lines below by the scaled ones.
        mem.WriteU32(c.S0 + 96u, c.V0);
        // PGXP: propagate store V0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
        }
        _t1_orig = c.V0;
        // The first halfword is scaled by 4 and the second by 2. Example: -3 in the slot at SP+16
        // ends up as -12 at offset 96.
        c.V0 = c.V0 << 2;
        // PGXP: propagate sll V0=V0<<2
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 2, c.V0, _t1_orig);
        }
        mem.WriteU32(c.S0 + 100u, c.V1);
        // PGXP: propagate store V1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.S0 + 100u, c.V1);
        }
        _t3_orig = c.V1;
        c.V1 = c.V1 << 1;
        // PGXP: propagate sll V1=V1<<1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 3, 1, c.V1, _t3_orig);
        }
        mem.WriteU32(c.S0 + 96u, c.V0);
        // PGXP: propagate store V0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
        }
        mem.WriteU32(c.S0 + 100u, c.V1);
        // PGXP: propagate store V1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.S0 + 100u, c.V1);
        }
        // The counter is parked in the frame slot at SP+18 because argument registers are not kept
        // across the call, and it is needed again afterward.
        mem.WriteU16(c.SP + 18u, (ushort)c.A1);
        // PGXP: propagate store A1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(5, c.SP + 18u, c.A1);
        }
        c.RA = 2148590440u;
        // PGXP: propagate const RA=2148590440
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // The first result is kept in S1, which survives the second call.
        CastlevaniaChronicles_main.func_8001478C(c, m);
        c.A0 = mem.ReadU16(c.SP + 18u);
        // PGXP: propagate load A0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(4, c.SP + 18u, c.A0);
        }
        c.S1 = c.V0;
        // PGXP: propagate move S1=V0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 2, (uint)(int)c.S1);
        }
        _t10_orig = c.A0;
        // The second call gets the counter shifted by half of its 256 cycle. Example: 200 + 128 =
        // 328, and 328 & 255 = 72.
        c.A0 = c.A0 + 128u;
        // PGXP: propagate addi A0=A0+128
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, (short)128, c.A0, _t10_orig);
        }
        _t10_orig = c.A0;
        c.A0 = c.A0 & 255u;
        // PGXP: propagate andi A0=A0.and.255
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(4, 4, (ushort)255, c.A0, _t10_orig);
        }
        mem.WriteU16(c.SP + 18u, (ushort)c.A0);
        // PGXP: propagate store A0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(4, c.SP + 18u, c.A0);
        }
        c.RA = 2148590464u;
        // PGXP: propagate const RA=2148590464
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // This second result stays in V0 and is added to offset 96, while the first result, in S1,
        // goes to offset 100.
        CastlevaniaChronicles_main.func_8001478C(c, m);
        c.V1 = mem.ReadU32(c.S0 + 96u);
        // PGXP: propagate load V1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S0 + 96u, c.V1);
        }
        c.A0 = mem.ReadU32(c.S0 + 100u);
        // PGXP: propagate load A0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S0 + 100u, c.A0);
        }
        _t3_orig = c.V1;
        _t1_orig = c.V0;
        c.V1 = _t3_orig + _t1_orig;
        // PGXP: propagate addu V1=V1+V0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 2, c.V1, _t3_orig, _t1_orig);
        }
        _t10_orig = c.A0;
        _t12_orig = c.S1;
        c.A0 = _t10_orig + _t12_orig;
        // PGXP: propagate addu A0=A0+S1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 4, 17, c.A0, _t10_orig, _t12_orig);
        }
        c.V0 = 2147876864u;
        // PGXP: propagate lui V0=2147876864
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        mem.WriteU32(c.S0 + 96u, c.V1);
        // PGXP: propagate store V1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.S0 + 96u, c.V1);
        }
        mem.WriteU32(c.S0 + 100u, c.A0);
        // PGXP: propagate store A0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.S0 + 100u, c.A0);
        }
        // Re-forms the address of the first global word, the same one read before func_80012B8C.
        var address = c.V0 - 22520u;
        c.V0 = mem.ReadU32(address);
        // PGXP: propagate load V0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, address, c.V0);
        }
        c.V1 = mem.ReadU32(c.S0 + 88u);
        // PGXP: propagate load V1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
        }
        _t3 = c.V0;
        _t4 = c.V1;
        // The comparison is signed. V0 becomes 1 only when the global word is less than the
        // record's word at 88.
        c.V0 = (uint)((int)_t3 < (int)_t4 ? 1 : 0);
        // PGXP: propagate slt V0=slt(V0,V1)
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 2, 3, c.V0, _t3, _t4);
        }
        // Byte 6 is set to 1 when the global word is at least the value at 88, and to 0 otherwise.
        // V0 ends as 1 on both paths.
        if (c.V0 == 0u)
        {
            c.V0 = 1u;
            // PGXP: propagate const V0=1
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU8(c.S0 + 6u, (byte)c.V0);
            // PGXP: propagate store V0
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 6u, c.V0);
            }
        }
        else
        {
            c.V0 = 1u;
            // PGXP: propagate const V0=1
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU8(c.S0 + 6u, (byte)0);
            // PGXP: propagate store zero
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 6u, 0u);
            }
        }
        // Restores RA, S1 and S0 from the frame, so the caller gets its saved registers back, then
        // releases the 40 bytes.
        c.RA = mem.ReadU32(c.SP + 32u);
        // PGXP: propagate load RA
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        }
        c.S1 = mem.ReadU32(c.SP + 28u);
        // PGXP: propagate load S1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 24u);
        // PGXP: propagate load S0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        }
        _t0 = c.SP;
        c.SP = c.SP + 40u;
        // PGXP: propagate addiu SP=SP+40
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)40, c.SP, _t0);
        }
    }
}
