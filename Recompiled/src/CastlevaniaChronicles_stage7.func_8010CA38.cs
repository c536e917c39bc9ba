/*
 * Runs one update step for an object whose address comes in A0 and stays in S0 for the whole call,
 * using the CpuContext registers and a 32-byte stack frame in the MIPS calling convention. When
 * the object's byte at offset 5 is neither 254 nor 255, a shared halfword at 0x80120CE0 acts as a
 * state index. For values 0 to 4 it picks a handler address from a table at 0x80100E28. The inline
 * handlers either set up the object and a 180-byte slot in a table at 0x8005A848, or count a timer
 * down and then reset shared halfwords; the others pass the object to a helper. Objects marked 254
 * or 255 get a distance check against shared coordinates and then go to one of two dispatched
 * routines. Register and memory steps are mirrored to the PGXP tracker when CpuTracking is on.
 */
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp;
using Dispatch = RecompOne.Runtime.Dispatch;

namespace Recompiled
{

    public static partial class CastlevaniaChronicles_stage7
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010CA38_stage7(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The memory interface is cast to PSMemory for its typed byte, halfword and word
            // accessors; an IMemory that is not a PSMemory makes this cast throw.
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            //  Stack Adjustment
            uint s0001 = c.SP;
            // Reserves a 32-byte frame: S0 goes to +16, S1 to +20 and RA to +24, and the epilogue
            // reads the same offsets back before releasing the frame.
            c.SP -= 32;
            // Tracking is tested before each mirrored step, so with it off the method only touches
            // the CpuContext and memory.
            if (Pgxp.Pgxp.CpuTracking)
            {
                // Register numbers in the tracker calls follow MIPS numbering: 2 is V0, 3 is V1, 4
                // is A0, 5 is A1, 16 is S0, 17 is S1, 29 is SP, 31 is RA and 0 is the zero
                // register.
                PgxpCpu.Addi(29, 29, -32, c.SP, s0001);
            }
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            // S0 holds the object address for the rest of the method. It survives the helper calls
            // that overwrite A0 and V0 and is copied back into A0 for each handler.
            c.S0 = c.A0;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 24, c.RA);
            }
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20, c.S1);
            }
            // The object's byte at offset 5 decides between the two main paths.
            c.V0 = mem.ReadU8((c.S0 + 5));
            if (Pgxp.Pgxp.CpuTracking)
            {
                // Byte loads are not followed by the tracker, so the destination register's
                // tracked value is dropped instead of recorded.
                PgxpCpu.Invalidate(2);
            }
            {
                uint s0000 = c.V0;
                // Adding 2 and masking to 8 bits turns 254 into 0 and 255 into 1. Every other byte
                // value lands in 2..255; for example 3 becomes 5 and 253 becomes 255.
                c.V0 += 2;
                if (Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 2, c.V0, s0000);
                }
            }
            {
                uint s0023 = c.V0;
                c.V0 &= (uint)(255);
                if (Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 255, c.V0, s0023);
                }
            }
            {
                uint s0024 = c.V0;
                // V0 is now 1 only for the bytes 254 and 255, and those take the else branch
                // further down.
                c.V0 = (uint)((c.V0) < 2 ? 1 : 0);
                if (Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, 2, c.V0, s0024);
                }
            }
            // Marker is not 254 or 255, so the state-table path runs.
            if (c.V0 == 0)
            {
                c.V0 = (uint)(2148663296); //lui	$v0, $8012
                if (Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = (uint)(2148663296); //lui	$v0, $8012
                if (Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The shared halfword at 0x80120CE0 is read sign-extended. It is the state index,
                // and the set-up and expiry handlers below each advance it by one.
                c.V1 = (uint)((short)(mem.ReadU16((c.V0 + 3296))));
                if (Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.V0 + 3296, c.V1);
                }
                {
                    uint s0044 = c.V1;
                    // The unsigned compare treats a negative state as a huge value, so only 0 to 4
                    // reach the table; -1 fails the test just like 5.
                    c.V0 = (uint)((c.V1) < 5 ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltiu(2, 3, 5, c.V0, s0044);
                    }
                }
                // State out of range: only the index is scaled, and the method goes straight to
                // the restore.
                if (c.V0 == 0)
                {
                    uint s0045 = c.V1;
                    c.V1 <<= 2;
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 3, 2, c.V1, s0045);
                    }
                }
                else
                {
                    uint s0046 = c.V1;
                    c.V1 <<= 2;
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 3, 2, c.V1, s0046);
                    }
                    // The table base is 0x80100000 + 3624 = 0x80100E28. With four-byte entries,
                    // state 3 reads the word at 0x80100E34.
                    c.V0 = (uint)(2148532224); //lui	$v0, $8010
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    uint s0047 = c.V0;
                    c.V0 += 3624;
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 3624, c.V0, s0047);
                    }
                    uint s0048 = c.V1; uint s0049 = c.V0;
                    c.V1 = s0048 + s0049;
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(3, 3, 2, c.V1, s0048, s0049);
                    }
                    // The loaded word is a code address, and the switch matches it against the
                    // handler addresses handled here.
                    c.V0 = mem.ReadU32(c.V1);
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1, c.V0);
                    }
                    uint s0061 = c.V0;
                    // The five cases are the table targets 0x8010CB50, 0x8010CC44, 0x8010CD04,
                    // 0x8010CD14 and 0x8010CD24, in that order.
                    switch (s0061)
                    {
                        case 2148584272:
                            // RA is set to the address just past the call and its delay slot, so
                            // the callee sees the return address it expects; each call below does
                            // the same.
                            c.RA = (uint)(2148584280);
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // A nonzero result from this helper skips the whole set-up and leaves
                            // the state index unchanged, so the same handler runs again on the
                            // next call.
                            CastlevaniaChronicles_main.func_8001497C(c, m);
                            if (c.V0 != 0)
                            {
                                c.V1 = (uint)(2148663296); //lui	$v1, $8012
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                            }
                            else
                            {
                                c.V1 = (uint)(2148663296); //lui	$v1, $8012
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                // Set-up of the object: the halfword at offset 86 gets 192, which
                                // the countdown state lowers by one per call; word 128 gets 128
                                // and word 132 gets 107.
                                c.V0 = (uint)(192) /* 0xC0 */;
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                mem.WriteU16(c.S0 + 86, (ushort)(c.V0));
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                                }
                                c.V0 = (uint)(128) /* 0x80 */;
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                mem.WriteU32(c.S0 + 128, c.V0);
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S0 + 128, c.V0);
                                }
                                c.V0 = (uint)(107) /* 0x6B */;
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                c.A0 = (uint)(2148663296); //lui	$a0, $8012
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(4, c.A0);
                                }
                                mem.WriteU32(c.S0 + 132, c.V0);
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S0 + 132, c.V0);
                                }
                                // Read-modify-write of the shared state index. The store below
                                // writes it back plus one, so the next call dispatches on the
                                // following table entry.
                                c.V0 = mem.ReadU16((c.A0 + 3296));
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(2, c.A0 + 3296, c.V0);
                                }
                                // S1 holds the constant 1 for several byte stores into the new
                                // slot; it was saved in the prologue because it is overwritten
                                // here.
                                c.S1 = (uint)(1); //0x1
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(17, c.S1);
                                }
                                // Word 124 is cleared here, and the countdown state raises it by 2
                                // on each call.
                                mem.WriteU32(c.S0 + 124, 0u);
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(0, c.S0 + 124, 0u);
                                }
                                // The halfword at 0x80120CE2 is set to 1 here; the expiry path
                                // later sets it to 2.
                                mem.WriteU16(c.V1 + 3298, (ushort)(c.S1));
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(17, c.V1 + 3298, c.S1);
                                }
                                uint s0099 = c.V0;
                                c.V0 += 1;
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, 1, c.V0, s0099);
                                }
                                mem.WriteU16(c.A0 + 3296, (ushort)(c.V0));
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, c.A0 + 3296, c.V0);
                                }
                                // This helper runs after the state index has already been
                                // advanced, so the state moves on even when no slot is filled.
                                c.RA = (uint)(2148584344);
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                // The result is used as a slot index. A negative value leaves the
                                // object set-up in place but fills no slot.
                                CastlevaniaChronicles_main.func_80029768(c, m);
                                c.V1 = c.V0;
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(3, 2, c.V1);
                                }
                                if ((int)(c.V1) >= 0)
                                {
                                    uint s0106 = c.V1;
                                    // Slot offset = index × 180, built from shifts: 3i, then 48i −
                                    // 3i = 45i, then ×4. For index 2 that gives 6, then 90, then
                                    // 360 bytes.
                                    c.V0 = s0106 << 1;
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(2, 3, 1, c.V0, s0106);
                                    }
                                    uint s0108 = c.V0; uint s0107 = c.V1;
                                    c.V0 = s0108 + s0107;
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(2, 2, 3, c.V0, s0108, s0107);
                                    }
                                    // The slot index is kept in the object's byte at offset 8,
                                    // linking the object to its slot.
                                    mem.WriteU8(c.S0 + 8, (byte)(c.V1));
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.S0 + 8, c.V1);
                                    }
                                    uint s0110 = c.V0;
                                    c.V1 = c.V0 << 4;
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(3, 2, 4, c.V1, s0110);
                                    }
                                    uint s0112 = c.V1; uint s0113 = c.V0;
                                    c.V1 = s0112 - s0113;
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(3, 3, 2, c.V1, s0112, s0113);
                                    }
                                    uint s0114 = c.V1;
                                    c.V1 <<= 2;
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(3, 3, 2, c.V1, s0114);
                                    }
                                    // The slot table base is 0x80060000 − 22456 = 0x8005A848, so
                                    // index 2 addresses 0x8005A9B0.
                                    c.V0 = (uint)(2147876864); //lui	$v0, $8006
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    uint s0115 = c.V0;
                                    c.V0 -= 22456;
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 2, -22456, c.V0, s0115);
                                    }
                                    uint s0116 = c.V1; uint s0117 = c.V0;
                                    c.V1 = s0116 + s0117;
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(3, 3, 2, c.V1, s0116, s0117);
                                    }
                                    c.V0 = (uint)(255) /* 0x00FF */;
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    // Slot byte 1 is set to 255.
                                    mem.WriteU8(c.V1 + 1, (byte)(c.V0));
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.V1 + 1, c.V0);
                                    }
                                    // The words at offsets 88, 92 and 156 are copied from the
                                    // object to the same offsets in the slot.
                                    c.V0 = mem.ReadU32((c.S0 + 88));
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                                    }
                                    mem.WriteU32(c.V1 + 88, c.V0);
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.V1 + 88, c.V0);
                                    }
                                    c.V0 = mem.ReadU32((c.S0 + 92));
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                                    }
                                    mem.WriteU32(c.V1 + 92, c.V0);
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.V1 + 92, c.V0);
                                    }
                                    c.V0 = mem.ReadU32((c.S0 + 156));
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S0 + 156, c.V0);
                                    }
                                    mem.WriteU32(c.V1 + 156, c.V0);
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.V1 + 156, c.V0);
                                    }
                                    // The object's word at offset 160 is loaded now, but it is
                                    // stored into the slot only after the fixed fields.
                                    c.A0 = mem.ReadU32((c.S0 + 160));
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(4, c.S0 + 160, c.A0);
                                    }
                                    // 0xFFFFFFF8 truncated to a halfword gives −8 at slot offsets
                                    // 18 and 20; then 16 goes to offsets 22 and 24.
                                    c.V0 = (uint)(4294967288) /* 0xFFFFFFF8 */;
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    mem.WriteU16(c.V1 + 18, (ushort)(c.V0));
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(2, c.V1 + 18, c.V0);
                                    }
                                    mem.WriteU16(c.V1 + 20, (ushort)(c.V0));
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(2, c.V1 + 20, c.V0);
                                    }
                                    c.V0 = (uint)(16) /* 0x10 */;
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    mem.WriteU16(c.V1 + 22, (ushort)(c.V0));
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(2, c.V1 + 22, c.V0);
                                    }
                                    mem.WriteU16(c.V1 + 24, (ushort)(c.V0));
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(2, c.V1 + 24, c.V0);
                                    }
                                    c.V0 = (uint)(2) /* 0x2 */;
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    // Slot word 148 gets 2.
                                    mem.WriteU32(c.V1 + 148, c.V0);
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.V1 + 148, c.V0);
                                    }
                                    // V0 gets 64 here but is stored only later, into slot byte 2;
                                    // the stores in between use zero or S1 and leave V0 alone.
                                    c.V0 = (uint)(64) /* 0x40 */;
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    mem.WriteU32(c.V1 + 96, 0u);
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(0, c.V1 + 96, 0u);
                                    }
                                    mem.WriteU32(c.V1 + 100, 0u);
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(0, c.V1 + 100, 0u);
                                    }
                                    // Slot bytes 4 and 16 get 1 from S1, bytes 3 and 5 get 0, and
                                    // word 116 is cleared.
                                    mem.WriteU8(c.V1 + 4, (byte)(c.S1));
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.V1 + 4, c.S1);
                                    }
                                    mem.WriteU8(c.V1 + 3, (byte)(0));
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.V1 + 3, 0u);
                                    }
                                    mem.WriteU8(c.V1 + 16, (byte)(c.S1));
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.V1 + 16, c.S1);
                                    }
                                    mem.WriteU32(c.V1 + 116, 0u);
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(0, c.V1 + 116, 0u);
                                    }
                                    mem.WriteU8(c.V1 + 2, (byte)(c.V0));
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.V1 + 2, c.V0);
                                    }
                                    mem.WriteU8(c.V1 + 5, (byte)(0));
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.V1 + 5, 0u);
                                    }
                                    // Completes the slot with the word taken from object offset
                                    // 160.
                                    mem.WriteU32(c.V1 + 160, c.A0);
                                    if (Pgxp.Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(4, c.V1 + 160, c.A0);
                                    }
                                }
                            }
                            break;
                        // Countdown state. The first helper runs only while word 124 is still 0,
                        // as set-up leaves it, because every pass below raises that word by 2.
                        case 2148584516:
                            c.V0 = mem.ReadU32((c.S0 + 124));
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S0 + 124, c.V0);
                            }
                            if (c.V0 == 0)
                            {
                                c.RA = (uint)(2148584540);
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_8010A0A8(c, m);
                            }
                            // The object goes in A0 to the helper at 0x8010A174 on every call in
                            // this state.
                            c.A0 = c.S0;
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 16, c.A0);
                            }
                            c.RA = (uint)(2148584548);
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_8010A174(c, m);
                            // Each call raises word 124 by 2 and lowers halfword 86 by 1. Starting
                            // from the 192 set up earlier, the halfword reaches 0 on the 192nd
                            // call, when word 124 becomes 384.
                            c.V0 = mem.ReadU32((c.S0 + 124));
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S0 + 124, c.V0);
                            }
                            c.V1 = mem.ReadU16((c.S0 + 86));
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(3, c.S0 + 86, c.V1);
                            }
                            uint s0157 = c.V0;
                            c.V0 += 2;
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, 2, c.V0, s0157);
                            }
                            uint s0158 = c.V1;
                            c.V1 -= 1;
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 3, -1, c.V1, s0158);
                            }
                            mem.WriteU16(c.S0 + 86, (ushort)(c.V1));
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(3, c.S0 + 86, c.V1);
                            }
                            uint s0159 = c.V1;
                            // Only the low 16 bits decide. A halfword that was already 0 wraps to
                            // 0xFFFF and keeps counting instead of expiring.
                            c.V1 = c.V1 & (uint)(65535) /* 0xFFFF */;
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(3, 3, 65535, c.V1, s0159);
                            }
                            // Both branches store the raised counter; only the expiry branch goes
                            // on to reset state.
                            if (c.V1 != 0)
                            {
                                mem.WriteU32(c.S0 + 124, c.V0);
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S0 + 124, c.V0);
                                }
                            }
                            else
                            {
                                mem.WriteU32(c.S0 + 124, c.V0);
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S0 + 124, c.V0);
                                }
                                // On expiry, the object's word at offset 100 gets 0x60000
                                // (393216).
                                c.V0 = (uint)(393216); //lui	$v0, $0006
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                mem.WriteU32(c.S0 + 100, c.V0);
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                                }
                                c.V0 = (uint)(2148663296); //lui	$v0, $8012
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                c.V1 = (uint)(2148663296); //lui	$v1, $8012
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                // Shared halfwords are reset: 0x8011FDF4 to 0 and 0x8011FDE6 to 4,
                                // then 0x80120CFC to 0 just below.
                                mem.WriteU16(c.V0 - 524, (ushort)(0));
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(0, c.V0 - 524, 0u);
                                }
                                c.V0 = (uint)(4) /* 0x4 */;
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                mem.WriteU16(c.V1 - 538, (ushort)(c.V0));
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, c.V1 - 538, c.V0);
                                }
                                c.V0 = (uint)(2148663296); //lui	$v0, $8012
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                c.A0 = (uint)(2148663296); //lui	$a0, $8012
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(4, c.A0);
                                }
                                c.V1 = (uint)(2148597760); //lui	$v1, $8011
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                mem.WriteU16(c.V0 + 3324, (ushort)(0));
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(0, c.V0 + 3324, 0u);
                                }
                                // The state index is advanced by one again, with the same
                                // read-modify-write as in set-up.
                                c.V0 = mem.ReadU16((c.A0 + 3296));
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(2, c.A0 + 3296, c.V0);
                                }
                                // The word at 0x8011794C is a pointer. Its first byte goes to
                                // object offset 116, and its second byte goes through A1 into the
                                // halfword at 0x80120CE4.
                                uint address1 = c.V1 + 31052;
                                c.V1 = mem.ReadU32(address1);
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(3, address1, c.V1);
                                }
                                uint s0179 = c.V0;
                                c.V0 += 1;
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, 1, c.V0, s0179);
                                }
                                mem.WriteU16(c.A0 + 3296, (ushort)(c.V0));
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, c.A0 + 3296, c.V0);
                                }
                                c.V0 = mem.ReadU8(c.V1);
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                // A0 is set to 8 as the argument for the helper called at the end
                                // of this branch.
                                c.A0 = (uint)(8) /* 0x8 */;
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(4, c.A0);
                                }
                                mem.WriteU32(c.S0 + 116, c.V0);
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                                }
                                c.A1 = mem.ReadU8((c.V1 + 1));
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(5);
                                }
                                c.V0 = mem.ReadU32((c.S0 + 144));
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                                }
                                // Masking with 0xFFFFBFFF clears only bit 14 of the object's word
                                // at offset 144 and keeps every other bit.
                                c.V1 = (uint)(4294950911) /* 0xFFFFBFFF */;
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(3, c.V1);
                                }
                                // The object's word at offset 148 is cleared.
                                mem.WriteU32(c.S0 + 148, 0u);
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(0, c.S0 + 148, 0u);
                                }
                                uint s0183 = c.V0; uint s0184 = c.V1;
                                c.V0 = s0183 & s0184;
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Bitwise(2, 2, 3, c.V0, s0183, s0184);
                                }
                                mem.WriteU32(c.S0 + 144, c.V0);
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                                }
                                c.V1 = (uint)(2148663296); //lui	$v1, $8012
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                c.V0 = (uint)(2) /* 0x2 */;
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                // 0x80120CE2 becomes 2, following the 1 written in the set-up
                                // state.
                                mem.WriteU16(c.V1 + 3298, (ushort)(c.V0));
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, c.V1 + 3298, c.V0);
                                }
                                c.V0 = (uint)(2148663296); //lui	$v0, $8012
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                mem.WriteU16(c.V0 + 3300, (ushort)(c.A1));
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(5, c.V0 + 3300, c.A1);
                                }
                                c.RA = (uint)(2148584700);
                                if (Pgxp.Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                // Last step of the expiry path, called with the A0 = 8 set above.
                                CastlevaniaChronicles_main.func_80015C88(c, m);
                            }
                            break;
                        // The remaining three table entries only hand the object to a helper in
                        // A0; this one calls 0x8010A408 directly.
                        case 2148584708:
                            c.A0 = c.S0;
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 16, c.A0);
                            }
                            c.RA = (uint)(2148584716);
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_8010A408(c, m);
                            break;
                        case 2148584724:
                            c.A0 = c.S0;
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 16, c.A0);
                            }
                            c.RA = (uint)(2148584732);
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // This handler is reached through the dispatcher by address rather
                            // than by a direct call.
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8010A950u);
                            break;
                        case 2148584740:
                            c.A0 = c.S0;
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 16, c.A0);
                            }
                            c.RA = (uint)(2148584748);
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_8010A684(c, m);
                            break;
                        default:
                            // Any other table word is run through the dispatcher as an address.
                            // The method then returns at once and skips the restore of RA, S1, S0
                            // and SP at the end.
                            Dispatch.Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
            }
            else
            {
                // Objects marked 254 or 255. A nonzero byte at 0x8011FDEC enables the distance
                // check; if it is 0 the check is skipped.
                c.V0 = (uint)(2148663296); //lui	$v0, $8012
                if (Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = mem.ReadU8((c.V0 - 532));
                if (Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                if (c.V0 != 0)
                {
                    // When the object's word at offset 140 is 0, the helper at 0x8010915C runs
                    // first, with A0 still holding the object from entry.
                    c.V0 = mem.ReadU32((c.S0 + 140));
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 140, c.V0);
                    }
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(2148663296); //lui	$v0, $8012
                        if (Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = (uint)(2148663296); //lui	$v0, $8012
                        if (Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        c.RA = (uint)(2148584080);
                        if (Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_8010915C(c, m);
                        // V0 is reloaded with the base because it is the result register of the
                        // call just made.
                        c.V0 = (uint)(2148663296); //lui	$v0, $8012
                        if (Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    // The object's signed halfwords at offsets 158 and 162 are compared with the
                    // shared signed halfwords at 0x80120CF0 and 0x80120CF2.
                    c.V1 = (uint)((short)(mem.ReadU16((c.S0 + 158))));
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.S0 + 158, c.V1);
                    }
                    uint address2 = c.V0 + 3312;
                    c.V0 = (uint)((short)(mem.ReadU16(address2)));
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, address2, c.V0);
                    }
                    c.A0 = (uint)((short)(mem.ReadU16((c.S0 + 162))));
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(4, c.S0 + 162, c.A0);
                    }
                    uint s0007 = c.V1; uint s0008 = c.V0;
                    // The absolute difference comes from negating a negative result. 100 − 95 = 5
                    // and 95 − 100 = −5 both give 5, which passes the under-8 test; a gap of
                    // exactly 8 fails.
                    c.V1 = s0007 - s0008;
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(3, 3, 2, c.V1, s0007, s0008);
                    }
                    if ((int)(c.V1) < 0)
                    {
                        uint s0010 = 0u; uint s0011 = c.V1;
                        c.V1 = s0010 - s0011;
                        if (Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(3, 0, 3, c.V1, s0010, s0011);
                        }
                    }
                    uint s0012 = c.V1;
                    // Signed compare against 8 on the already non-negative distance.
                    c.V1 = (uint)(((int)(c.V1) < 8) ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(3, 3, 8, c.V1, s0012);
                    }
                    // First gap is 8 or more: the second test is skipped and object byte 2 stays
                    // as it is.
                    if (c.V1 == 0)
                    {
                        c.V0 = (uint)(2148663296); //lui	$v0, $8012
                        if (Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = (uint)(2148663296); //lui	$v0, $8012
                        if (Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        uint address3 = c.V0 + 3314;
                        c.V0 = (uint)((short)(mem.ReadU16(address3)));
                        if (Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, address3, c.V0);
                        }
                        // Same absolute-difference test on the second pair of coordinates.
                        uint s0016 = c.A0; uint s0018 = c.V0;
                        c.V0 = s0016 - s0018;
                        if (Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 4, 2, c.V0, s0016, s0018);
                        }
                        if ((int)(c.V0) < 0)
                        {
                            uint s0019 = 0u; uint s0020 = c.V0;
                            c.V0 = s0019 - s0020;
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(2, 0, 2, c.V0, s0019, s0020);
                            }
                        }
                        uint s0021 = c.V0;
                        c.V0 = (uint)(((int)(c.V0) < 8) ? 1 : 0);
                        if (Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 2, 8, c.V0, s0021);
                        }
                        // Both gaps are under 8, so the object's byte at offset 2 is cleared.
                        if (c.V0 != 0)
                        {
                            mem.WriteU8(c.S0 + 2, (byte)0);
                            if (Pgxp.Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0 + 2, 0u);
                            }
                        }
                    }
                }
                // The marker byte is read again rather than reused, so its value after any helper
                // call decides. If it is then neither 254 nor 255, nothing is called.
                c.V1 = mem.ReadU8((c.S0 + 5));
                if (Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = (uint)(255) /* 0x00FF */;
                if (Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // 255 goes to the routine at 0x80109828 and 254 to the one at 0x80109D8C, each
                // with the object in A0.
                if (c.V1 != c.V0)
                {
                    c.V0 = (uint)(254) /* 0x00FE */;
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 == c.V0)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = (uint)(2148584212);
                        if (Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // Dispatched by address to 0x80109D8C for marker 254.
                        Dispatch.Dispatcher.Call(c, m, 2148572556);
                    }
                }
                else
                {
                    // V0 is loaded with 254 here but is not read before the call.
                    c.V0 = (uint)(254) /* 0x00FE */;
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.A0 = c.S0;
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    c.RA = (uint)(2148584188);
                    if (Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // Dispatched by address to 0x80109828 for marker 255.
                    Dispatch.Dispatcher.Call(c, m, 2148571176);
                }
            }
            // Epilogue: every path except the default table case ends here and restores RA, S1 and
            // S0 from the frame offsets used in the prologue.
            c.RA = mem.ReadU32((c.SP + 24));
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24, c.RA);
            }
            c.S1 = mem.ReadU32((c.SP + 20));
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            }
            c.S0 = mem.ReadU32((c.SP + 16));
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            uint s0221 = c.SP;
            // Releases the 32-byte frame, returning SP to its value on entry.
            c.SP += 32;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, c.SP, s0221);
            }
        }
    }
}
