/*
 * Sets up or clears a record in emulated memory whose address arrives in A0, depending on whether
 * a global word is above a fixed threshold. Every register and memory step acts on the shared
 * CpuContext and PSMemory. When Pgxp.CpuTracking is set, each step is also reported to PgxpCpu so
 * its tracked values stay in step with the real ones. On the set-up path the record is partly
 * zeroed, filled with fixed byte and halfword constants, given two words copied from its own
 * fields and a flag from a second global comparison, then passed to func_80106BC0. Otherwise only
 * four status bytes are cleared, and both paths share one 24-byte stack frame that saves and
 * restores RA.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

#nullable disable

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106A44(CpuContext c, IMemory m)
        {
            // The typed reads and writes below need the concrete PSMemory, so a caller passing any
            // other IMemory gets an InvalidCastException here.
            var mem = (PSMemory)m;

            // tmp_32 and rhs hold the operand values from before each update, because the PgxpCpu
            // calls need the old inputs as well as the new result.
            uint tmp_32 = 0;
            uint rhs = 0;
            // The stack pointer from before the change is kept so the Addi tracking call can see
            // both the old and the new SP.
            uint old_sp31 = c.SP;
            // Reserves a 24-byte frame; only the word at SP+0x10 is used, to hold RA across the
            // call to func_80106BC0.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, old_sp31);
            // The record address is copied to A2 because A0 is later reused, first for a loaded
            // field and then as the argument to func_80106BC0.
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            // 0x30000 ORed with 0x7FFF below gives the threshold 0x37FFF (229375).
            c.V0 = 0x30000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // 0x80060000 - 22516 (0x57F4) gives the global word at 0x8005A80C.
            uint address1 = c.V1 - 22516u;
            c.V1 = mem.ReadU32(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address1, c.V1);
            tmp_32 = c.V0;
            c.V0 = c.V0 | 0X7FFF;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0X7FFF, c.V0, tmp_32);
            tmp_32 = c.V0;
            rhs = c.V1;
            // The comparison is signed, so a global word with its top bit set counts as negative
            // and leads to the clearing path.
            c.V0 = (int)tmp_32 < (int)rhs ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp_32, rhs);
            // The full set-up runs only when 0x37FFF < the global word, that is when the word is
            // at least 0x38000 as a signed value.
            if (c.V0 != 0)
            {
                // RA is saved before the body because the call at the end of this path overwrites
                // c.RA.
                mem.WriteU32((uint)((int)(c.SP) + (short)(0X10)), c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)((int)(c.SP) + (short)(0X10)), c.RA);
                // V1 counts down from 15 and V0 starts at record+0x3C, so the loop stores 16 zero
                // words.
                c.V1 = 0XF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                tmp_32 = c.A2;
                c.V0 = (uint)((int)(c.A2) + (short)(0X3C));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 0X3C, c.V0, tmp_32);
                uint old_v1;
                while (true)
                {
                    // Pending interrupts are serviced on each pass, so interrupt handlers can run
                    // between the stores of this loop.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // With V0 stepping down by 4 from record+0x3C, the stores hit record+0xB0,
                    // 0xAC, and so on down to record+0x74, clearing the words from 0x74 to 0xB0.
                    mem.WriteU32((uint)((int)(c.V0) + (short)(0X74)), 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)(c.V0) + (short)(0X74)), 0);
                    old_v1 = c.V1;
                    c.V1 = c.V1 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, old_v1);
                    // The exit check comes after the store, so the pass that takes V1 from 0 to -1
                    // still writes. That makes 16 writes in all, not 15.
                    if ((int)c.V1 < 0)
                    {
                        break;
                    }
                    tmp_32 = c.V0;
                    c.V0 = (uint)((int)(c.V0) + (short)(-4));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tmp_32);
                }
                // On exit V0 is record+0x00, and this step makes it record-4; V0 is overwritten
                // before it is read again.
                tmp_32 = c.V0;
                c.V0 = (uint)((int)(c.V0) + (short)(-4));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tmp_32);
                // The words at 0x68 and 0x6C are loaded now and copied to 0x58 and 0x5C further
                // down.
                c.V1 = mem.ReadU32((uint)((int)(c.A2) + (short)(0X68)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((int)(c.A2) + (short)(0X68)), c.V1);
                c.A0 = mem.ReadU32((uint)((int)(c.A2) + (short)(0X6C)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)((int)(c.A2) + (short)(0X6C)), c.A0);
                c.V0 = 0XD;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Fixed bytes go in next: 13 at offset 2, 0x96 at offset 1 and 0 at offset 5. The
                // halfword at 0x54 and several words from 0x74 onward are zeroed.
                mem.WriteU8((uint)((int)(c.A2) + (short)(0X2)), (byte)13);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.A2) + (short)(0X2)), 13);
                c.V0 = 0X96;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)((int)(c.A2) + (short)(0X1)), (byte)0X96);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.A2) + (short)(0X1)), 0X96);
                c.V0 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)((int)(c.A2) + (short)(0X5)), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.A2) + (short)(0X5)), 0);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X54)), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (uint)((int)(c.A2) + (short)(0X54)), 0);
                mem.WriteU32((uint)((int)(c.A2) + (short)(0X74)), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)(c.A2) + (short)(0X74)), 0);
                mem.WriteU32((uint)((int)(c.A2) + (short)(0X78)), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)(c.A2) + (short)(0X78)), 0);
                mem.WriteU32((uint)((int)(c.A2) + (short)(0X7C)), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)(c.A2) + (short)(0X7C)), 0);
                // V0 still holds the 6 set a few lines above, so the word at 0x84 becomes 6.
                mem.WriteU32((uint)((int)(c.A2) + (short)(0X84)), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)(c.A2) + (short)(0X84)), c.V0);
                mem.WriteU32((uint)((int)(c.A2) + (short)(0X8C)), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)(c.A2) + (short)(0X8C)), 0);
                // The value from 0x68 is stored at 0x58 and then loaded back into V0 for the
                // comparison below.
                mem.WriteU32((uint)((int)(c.A2) + (short)(0X58)), c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)((int)(c.A2) + (short)(0X58)), c.V1);
                c.V0 = mem.ReadU32((uint)((int)(c.A2) + (short)(0X58)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.A2) + (short)(0X58)), c.V0);
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU32((uint)((int)(c.A2) + (short)(0X5C)), c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)((int)(c.A2) + (short)(0X5C)), c.A0);
                // 0x80060000 - 22520 (0x57F8) gives a second global word at 0x8005A808, next to
                // the first.
                uint address2 = c.V1 - 22520u;
                c.V1 = mem.ReadU32(address2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address2, c.V1);
                tmp_32 = c.V0;
                rhs = c.V1;
                c.V0 = (int)tmp_32 < (int)rhs ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp_32, rhs);
                // Word 0x90 becomes a 0/1 flag: 1 when the copied value is below the global word
                // in signed terms, otherwise 0. Setting V0 to 1 on both branches has no lasting
                // effect because V0 is overwritten with 4 next.
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32((uint)((int)(c.A2) + (short)(0X90)), 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)(c.A2) + (short)(0X90)), 0);
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32((uint)((int)(c.A2) + (short)(0X90)), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)(c.A2) + (short)(0X90)), c.V0);
                }
                // More fixed fields follow: word 0x98 = 4, byte 4 = 1, byte 3 = 3 and byte 0x10 =
                // 6.
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32((uint)((int)(c.A2) + (short)(0X98)), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)(c.A2) + (short)(0X98)), c.V0);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)((int)(c.A2) + (short)(0X4)), (byte)1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.A2) + (short)(0X4)), 1);
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)((int)(c.A2) + (short)(0X3)), (byte)3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.A2) + (short)(0X3)), 3);
                c.V0 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)((int)(c.A2) + (short)(0X10)), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.A2) + (short)(0X10)), c.V0);
                // 4294967290 is 0xFFFFFFFA. The 16-bit store keeps 0xFFFA, so the signed halfword
                // at 0x12 reads -6; likewise 4294967282 stores -14 at 0x14.
                c.V0 = 4294967290;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X12)), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A2) + (short)(0X12)), c.V0);
                c.V0 = 4294967282;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X14)), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A2) + (short)(0X14)), c.V0);
                c.V0 = 12;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X16)), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A2) + (short)(0X16)), c.V0);
                c.V0 = 28;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // A1 = 0xFFFFFFF7 (-9) and A0 = 0xFFFFFFF5 (-11) as 16-bit values, V1 = 18 and V0
                // = 22. These four registers fill the repeated halfword groups that follow.
                c.A1 = 4294967287;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A0 = 4294967285;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V1 = 18;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X18)), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A2) + (short)(0X18)), c.V0);
                c.V0 = 22;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // -11 goes to 0x1C, 0x24, 0x2C, 0x34 and 0x3C, one slot in each of five 8-byte
                // groups.
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X1C)), (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)((int)(c.A2) + (short)(0X1C)), c.A0);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X24)), (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)((int)(c.A2) + (short)(0X24)), c.A0);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X2C)), (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)((int)(c.A2) + (short)(0X2C)), c.A0);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X34)), (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)((int)(c.A2) + (short)(0X34)), c.A0);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X3C)), (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)((int)(c.A2) + (short)(0X3C)), c.A0);
                // A0 is set to the record address here, as the argument for func_80106BC0; nothing
                // below changes A0 before the call.
                c.A0 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                mem.WriteU32((uint)((int)(c.A2) + (short)(0X94)), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)(c.A2) + (short)(0X94)), 0);
                mem.WriteU8((uint)((int)(c.A2) + (short)(0XA)), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.A2) + (short)(0XA)), 0);
                // Together with the stores above, this gives halfwords 0x12-0x18 = (-6, -14, 12,
                // 28) and five groups (-9, -11, 18, 22) starting at 0x1A, 0x22, 0x2A, 0x32 and
                // 0x3A.
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X1A)), (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, (uint)((int)(c.A2) + (short)(0X1A)), c.A1);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X1E)), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)((int)(c.A2) + (short)(0X1E)), c.V1);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X20)), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A2) + (short)(0X20)), c.V0);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X22)), (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, (uint)((int)(c.A2) + (short)(0X22)), c.A1);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X26)), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)((int)(c.A2) + (short)(0X26)), c.V1);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X28)), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A2) + (short)(0X28)), c.V0);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X2A)), (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, (uint)((int)(c.A2) + (short)(0X2A)), c.A1);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X2E)), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)((int)(c.A2) + (short)(0X2E)), c.V1);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X30)), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A2) + (short)(0X30)), c.V0);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X32)), (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, (uint)((int)(c.A2) + (short)(0X32)), c.A1);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X36)), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)((int)(c.A2) + (short)(0X36)), c.V1);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X38)), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A2) + (short)(0X38)), c.V0);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X3A)), (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, (uint)((int)(c.A2) + (short)(0X3A)), c.A1);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X3E)), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)((int)(c.A2) + (short)(0X3E)), c.V1);
                mem.WriteU16((uint)((int)(c.A2) + (short)(0X40)), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)((int)(c.A2) + (short)(0X40)), c.V0);
                // Byte 6 is cleared last, after the halfword groups and before the call.
                mem.WriteU8((uint)((int)(c.A2) + (short)(0X6)), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.A2) + (short)(0X6)), 0);
                // RA is set to the return address expected after the call, and is tracked as a
                // constant.
                c.RA = 0x80106BB0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80106BC0 gets the finished record in A0 and shares this CpuContext. Any
                // register it changes, apart from RA and SP which are restored below, stays
                // changed for the caller.
                func_80106BC0(c, m);
            }
            else
            {
                // RA is stored in the same frame slot on this path as well, so the shared epilogue
                // below reloads the value that was saved.
                mem.WriteU32((uint)((int)(c.SP) + (short)(0X10)), c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)((int)(c.SP) + (short)(0X10)), c.RA);
                // Only bytes 2, 4, 0xA and 0xB of the record are zeroed on this path; all other
                // fields keep their values.
                mem.WriteU8((uint)((int)(c.A2) + (short)(0X2)), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.A2) + (short)(0X2)), 0);
                mem.WriteU8((uint)((int)(c.A2) + (short)(0X4)), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.A2) + (short)(0X4)), 0);
                mem.WriteU8((uint)((int)(c.A2) + (short)(0XA)), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.A2) + (short)(0XA)), 0);
                mem.WriteU8((uint)((int)(c.A2) + (short)(0XB)), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.A2) + (short)(0XB)), 0);
            }
            // RA is reloaded from the frame because func_80106BC0 may have replaced it; on the
            // clearing path this simply reads back the same value.
            c.RA = mem.ReadU32((uint)((int)(c.SP) + (short)(0X10)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)((int)(c.SP) + (short)(0X10)), c.RA);
            old_sp31 = c.SP;
            // Releases the 24-byte frame, so SP matches its value on entry.
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, old_sp31);
        }
    }
}
