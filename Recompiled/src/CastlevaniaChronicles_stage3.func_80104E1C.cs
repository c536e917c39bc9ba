/*
 * Turns a signed value into an index, picks a two-byte entry from a 30-byte table and writes the
 * results into the object at S0. Every step is mirrored into PGXP tracking when Pgxp.CpuTracking
 * is on. The upper half of V1+V0 is clamped to at least -7, mirrored by the sign of A0, offset by
 * 7 and stored at S0+116. The table at 0x801003A4 is copied to SP+48 and indexed by the low four
 * bits of that value. The entry's two signed bytes, less 4, go to S0+18 and S0+20; S0+22 and S0+24
 * become 8, S0+84 is incremented and the 88-byte frame is popped.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        // Entry point: 0x80104E1C — func_80104E1C_stage3
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80104E1C_stage3(CpuContext c, IMemory m)
        {
            // The memory must be a PSMemory, because the unaligned word helpers used below exist
            // only on that type.
            PSMemory psm = (PSMemory)m;
            // The dz temporaries keep each operand's value before it is overwritten, so the PGXP
            // calls receive both the inputs and the result.
            uint dz0, dz1, dz2, dz3, dz4;

            dz0 = c.V1;
            dz1 = c.V0;
            c.V1 = dz0 + dz1; // 80104E20
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 2, c.V1, dz0, dz1);
            dz0 = c.V1;
            // The arithmetic shift keeps the upper 16 bits with their sign: a sum of 0xFFF60000
            // gives -10 and 0x00030000 gives 3.
            c.V1 = (uint)(((int)c.V1) >> 16); // 80104E24
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(3, 3, 16, c.V1, dz0);
            dz0 = c.V1;
            // A V0 of 1 means the value is below the lower limit of -7; V0 is reused as a scratch
            // flag here.
            c.V0 = ((int)c.V1 < -7) ? 1u : 0u; // 80104E28
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 3, (short)-7, c.V0, dz0);
            // A0 is stored at S0+100 on both paths, so only the clamp depends on the comparison.
            if (c.V0 == 0)
            {
                psm.WriteU32((uint)(c.S0 + 100), c.A0); // 80104E4C
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(4, (uint)(c.S0 + 100), c.A0);
            }
            else
            {
                psm.WriteU32((uint)(c.S0 + 100), c.A0); // 80104E30
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(4, (uint)(c.S0 + 100), c.A0);
                // Only a lower bound is applied: -10 becomes -7, while large positive values pass
                // through unchanged.
                c.V1 = 0xFFFFFFF9u; // -7
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(3, c.V1);
            }

            // A positive A0 mirrors the value before the offset is added. A V1 of 3 gives 10 when
            // A0 <= 0 and 7-3 = 4 when A0 > 0; a clamped -7 gives 0 or 14.
            if ((int)c.A0 <= 0)
            {
                dz0 = c.V1;
                c.V0 = c.V1 + 7u; // 80104E40
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, 7, c.V0, dz0);
            }
            else
            {
                dz1 = c.V1;
                c.V0 = c.V1 + 7u; // 80104E38
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, 7, c.V0, dz1);

                // Subtracting from the zero register negates V1. The V0 computed just above is
                // discarded and recomputed from the negated value.
                dz2 = 0;
                dz3 = c.V1;
                c.V1 = dz2 - dz3; // 80104E3C
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(3, 0, 3, c.V1, dz2, dz3);

                dz4 = c.V1;
                c.V0 = c.V1 + 7u; // 80104E44
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, 7, c.V0, dz4);
            }

            // S0+116 receives the offset value, which is read back later to select the table
            // entry.
            psm.WriteU32((uint)(c.S0 + 116), c.V0); // 80104E48
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, (uint)(c.S0 + 116), c.V0);

            c.V0 = 0x80100000u; // 80104E50
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            uint dzp0 = c.SP;
            c.A0 = c.SP + 48u; // 80104E54
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 48, c.A0, dzp0);
            uint dzp1 = c.V0;
            // T1 points at the source table at 0x801003A4, and A0 at its stack copy at SP+48.
            c.T1 = c.V0 + 0x3A4u; // 80104E58
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(9, 2, 932, c.T1, dzp1);

            // lwl/lwr sequences — replicated as-is from MIPS
            c.A2 = psm.ReadWordLeft(c.A2, c.T1 + 3); // 80104E5C
            // Partial-word loads carry no precise value for PGXP, so the destination register's
            // tracking is invalidated.
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(6);
            // ReadWordLeft at T1+3 followed by ReadWordRight at T1 assembles the full word at T1
            // whatever its alignment. The same pattern repeats every 4 bytes.
            c.A2 = psm.ReadWordRight(c.A2, c.T1); // 80104E60
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(6);
            c.A3 = psm.ReadWordLeft(c.A3, c.T1 + 7); // 80104E64
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(7);
            c.A3 = psm.ReadWordRight(c.A3, c.T1 + 4); // 80104E68
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(7);
            c.T0 = psm.ReadWordLeft(c.T0, c.T1 + 11); // 80104E6C
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(8);
            c.T0 = psm.ReadWordRight(c.T0, c.T1 + 8); // 80104E70
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(8);
            // Each word goes to the stack with the matching WriteWordLeft/WriteWordRight pair: the
            // word from T1+n lands at SP+48+n, so the copy needs no alignment.
            psm.WriteWordLeft(c.SP + 51, c.A2); // 80104E74
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 51, c.A2);
            psm.WriteWordRight(c.SP + 48, c.A2); // 80104E78
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 48, c.A2);
            psm.WriteWordLeft(c.SP + 55, c.A3); // 80104E7C
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 55, c.A3);
            psm.WriteWordRight(c.SP + 52, c.A3); // 80104E80
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 52, c.A3);
            psm.WriteWordLeft(c.SP + 59, c.T0); // 80104E84
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 59, c.T0);
            psm.WriteWordRight(c.SP + 56, c.T0); // 80104E88
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 56, c.T0);
            c.A2 = psm.ReadWordLeft(c.A2, c.T1 + 15); // 80104E8C
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(6);
            c.A2 = psm.ReadWordRight(c.A2, c.T1 + 12); // 80104E90
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(6);
            c.A3 = psm.ReadWordLeft(c.A3, c.T1 + 19); // 80104E94
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(7);
            c.A3 = psm.ReadWordRight(c.A3, c.T1 + 16); // 80104E98
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(7);
            c.T0 = psm.ReadWordLeft(c.T0, c.T1 + 23); // 80104E9C
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(8);
            c.T0 = psm.ReadWordRight(c.T0, c.T1 + 20); // 80104EA0
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(8);
            psm.WriteWordLeft(c.SP + 63, c.A2); // 80104EA4
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 63, c.A2);
            psm.WriteWordRight(c.SP + 60, c.A2); // 80104EA8
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 60, c.A2);
            psm.WriteWordLeft(c.SP + 67, c.A3); // 80104EAC
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 67, c.A3);
            psm.WriteWordRight(c.SP + 64, c.A3); // 80104EB0
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 64, c.A3);
            psm.WriteWordLeft(c.SP + 71, c.T0); // 80104EB4
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 71, c.T0);
            psm.WriteWordRight(c.SP + 68, c.T0); // 80104EB8
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 68, c.T0);
            c.A2 = psm.ReadWordLeft(c.A2, c.T1 + 27); // 80104EBC
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(6);
            c.A2 = psm.ReadWordRight(c.A2, c.T1 + 24); // 80104EC0
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(6);
            // The last two bytes, 28 and 29, are copied singly. That completes 30 bytes at SP+48
            // through SP+77.
            c.A3 = (uint)(sbyte)psm.ReadU8(c.T1 + 28); // 80104EC4
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(7);
            c.T0 = (uint)(sbyte)psm.ReadU8(c.T1 + 29); // 80104EC8
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(8);
            psm.WriteWordLeft(c.SP + 75, c.A2); // 80104ECC
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 75, c.A2);
            psm.WriteWordRight(c.SP + 72, c.A2); // 80104ED0
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 72, c.A2);
            psm.WriteU8(c.SP + 76, (byte)c.A3); // 80104ED4
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 76, c.A3);
            psm.WriteU8(c.SP + 77, (byte)c.T0); // 80104ED8
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 77, c.T0);

            // The value stored at S0+116 is reloaded from memory rather than reused from a
            // register.
            c.V1 = psm.ReadU32((uint)(c.S0 + 116)); // 80104EDC
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, (uint)(c.S0 + 116), c.V1);
            // The byte at S0+6 decides whether the first byte of the entry is negated.
            c.V0 = psm.ReadU8((uint)(c.S0 + 6)); // 80104EE0
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);

            if (c.V0 != 0)
            {
                dz0 = c.V1;
                // The low four bits select the entry. For example, a value of 4 gives offset 8,
                // reading SP+56 and SP+57.
                c.V1 = c.V1 & 15u; // 80104EF8
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(3, 3, 15, c.V1, dz0);

                dz0 = c.V1;
                c.V1 = c.V1 << 1; // 80104F20
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 1, c.V1, dz0);
                uint dzsll = c.A0;
                uint dzadd = c.V1;
                // V1 now points at the entry inside the stack copy. It still does when the second
                // byte is read below.
                c.V1 = dzsll + dzadd; // 80104F24
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 4, 3, c.V1, dzsll, dzadd);
                c.V0 = psm.ReadU8(c.V1); // 80104F28
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);

                uint dz6 = c.V0;
                // ReadU8 zero-extends, so a left shift by 24 followed by an arithmetic right shift
                // by 24 sign-extends the byte: 0xFE becomes -2.
                c.V0 = c.V0 << 24; // 80104F2C
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 24, c.V0, dz6);
                uint dz7 = c.V0;
                c.V0 = (uint)(((int)c.V0) >> 24); // 80104F30
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 24, c.V0, dz7);
                uint dz8 = 0; uint dz9 = c.V0;
                // This negation happens only when S0+6 is nonzero, so -2 becomes 2.
                c.V0 = dz8 - dz9; // 80104F38
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 0, 2, c.V0, dz8, dz9);
            }
            else
            {
                dz0 = c.V1;
                c.V1 = c.V1 & 15u; // 80104EE4
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(3, 3, 15, c.V1, dz0);
                dz1 = c.V1;
                c.V1 = c.V1 << 1; // 80104EE8
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 1, c.V1, dz1);
                dz2 = c.A0;
                dz3 = c.V1;
                c.V1 = dz2 + dz3; // 80104EEC
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 4, 3, c.V1, dz2, dz3);
                c.V0 = psm.ReadU8(c.V1); // 80104EF0
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                dz4 = c.V0;
                c.V0 = c.V0 << 24; // 80104EF4
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 24, c.V0, dz4);
                uint cpu = c.V0;
                // This is the same sign-extension without negation, used when S0+6 is zero.
                c.V0 = (uint)(((int)c.V0) >> 24); // 80104EFC
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 24, c.V0, cpu);
            }

            uint dz10 = c.V0;
            // Both paths subtract 4. A first byte of -2 stores 0xFFFA as the halfword at S0+18, or
            // 0xFFFE (-2) when negated.
            c.V0 = c.V0 - 4u; // 80104F3C
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, -4, c.V0, dz10);
            psm.WriteU16((uint)(c.S0 + 18), (ushort)c.V0); // 80104F40
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, (uint)(c.S0 + 18), c.V0);
            // The second byte of the same entry is read through V1+1. It is never negated,
            // whatever S0+6 holds.
            c.V0 = psm.ReadU8(c.V1 + 1); // 80104F44
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            // The constant 8 is written to both S0+22 and S0+24.
            c.V1 = 8u; // 80104F48
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(3, c.V1);
            psm.WriteU16((uint)(c.S0 + 22), (ushort)c.V1); // 80104F50
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, (uint)(c.S0 + 22), c.V1);
            psm.WriteU16((uint)(c.S0 + 24), (ushort)c.V1); // 80104F54
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, (uint)(c.S0 + 24), c.V1);
            uint dz11 = c.V0;
            c.V0 = c.V0 << 24; // 80104F58
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 24, c.V0, dz11);
            uint dz12 = c.V0;
            c.V0 = (uint)(((int)c.V0) >> 24); // 80104F5C
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 2, 24, c.V0, dz12);
            uint dz13 = c.V0;
            // As with the first byte, the signed second byte less 4 becomes the halfword at S0+20;
            // a byte of 0x05 stores 1.
            c.V0 = c.V0 - 4u; // 80104F64
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, -4, c.V0, dz13);
            psm.WriteU16((uint)(c.S0 + 20), (ushort)c.V0); // 80104F68
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, (uint)(c.S0 + 20), c.V0);
            // The halfword at S0+84 is incremented each time this runs. Since only the low 16 bits
            // are written back, 0xFFFF wraps to 0.
            c.V0 = psm.ReadU16((uint)(c.S0 + 84)); // 80104F6C
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, (uint)(c.S0 + 84), c.V0);
            uint dz14 = c.V0;
            c.V0 = c.V0 + 1u; // 80104F70
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, 1, c.V0, dz14);
            psm.WriteU16((uint)(c.S0 + 84), (ushort)c.V0); // 80104F78
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, (uint)(c.S0 + 84), c.V0);
            // On entry SP must point at an 88-byte frame whose saved RA is at SP+84 and whose
            // saved S0 is at SP+80. Both are restored here.
            c.RA = psm.ReadU32(c.SP + 84); // 80104F7C
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 84, c.RA);
            c.S0 = psm.ReadU32(c.SP + 80); // 80104F80
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 80, c.S0);
            uint dz15 = c.SP;
            // Adding 88 releases the frame, so SP+48 through SP+77 are no longer reserved once
            // this returns.
            c.SP = c.SP + 88u; // 80104F88
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 88, c.SP, dz15);
        }
    }
}
