/*
 * Walks a block of 84 records, each 180 bytes long, and calls a handler for each record chosen by
 * its type byte. A mode byte read from a fixed address picks the path. Mode 0 runs one
 * table-driven loop. Mode 1 runs a larger loop that can hand over to the descriptor or late-object
 * loops partway through. Any other mode makes a single call to func_80103588. The loops share the
 * saved registers S0–S4 as cursors, counters and table bases, and each register or memory write is
 * followed by its Pgxp tracking call so the shadow state stays in step.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010371C_stage4(CpuContext c, IMemory m)
    {
        // Handler entry addresses that the switch methods match table entries against; a table
        // entry is recognised by its byte offset from one of these bases.
        const uint objectHandlers = 2148546468u;
        const uint stageObjectHandlers = 2148546756u;
        const uint descriptorHandlers = 2148547100u;
        const uint lateObjectHandlers = 2148547728u;

        // The cast throws InvalidCastException unless the memory object is a PSMemory.
        PSMemory py = (PSMemory)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The mode byte: 0 selects the object loop, 1 the stage-object loop, and any other value
        // the single call below.
        c.V1 = py.ReadU8(c.V0 - 27952u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint oldSp = c.SP;
        // Opens a 40-byte frame. RestoreCalleeSaved must later add the same 40 back.
        c.SP = oldSp - 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, oldSp);
        // RA, then S3 down to S0, are saved at SP+32 down to SP+16, the slots that RestoreFrame
        // and RestoreCalleeSaved read back.
        StoreWord(32u, 31, c.RA);
        StoreWord(28u, 19, c.S3);
        StoreWord(24u, 18, c.S2);
        StoreWord(20u, 17, c.S1);
        StoreWord(16u, 16, c.S0);

        // A loop that returns false has already passed control to a handler through
        // Dispatcher.Call, so the function returns here without running RestoreFrame.
        if (c.V1 == 0u)
        {
            BeginObjectLoop(980);
            if (!RunObjectLoop(objectHandlers)) return;
        }
        else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                // RA is set before the call so the callee's return address matches what the
                // table-driven paths would set.
                c.RA = 2148546960u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80103588(c, m);
            }
            else
            {
                // Same record cursor as mode 0, but with a table 136 bytes further on (1116 -
                // 980).
                BeginObjectLoop(1116);
                if (!RunStageObjectLoop()) return;
            }
        }
        // Reached after a loop that ran to its end or after the single call; restores the
        // registers saved above.
        RestoreFrame();

        void StoreWord(uint offset, int reg, uint value)
        {
            py.WriteU32(c.SP + offset, value);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(reg, c.SP + offset, value);
        }

        // Sets S0 to the record base, S1 to one byte past it (the type byte), S2 to a zero counter
        // and S3 to 0x80100000 plus tableOffset as the handler table.
        void BeginObjectLoop(short tableOffset)
        {
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint upper = c.V0;
            c.S3 = upper + (uint)tableOffset;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, tableOffset, c.S3, upper);
            uint first = c.S0;
            c.S1 = first + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, 1, c.S1, first);
        }

        // Turns the type byte into index = type - 16 and leaves index*4 in V0. The unsigned
        // compare also rejects types below 16, because they wrap around. With tableSize 33, type
        // 20 gives index 4, offset 16 and true. Type 10 wraps to 0xFFFFFFFA and gives false.
        bool ReadHandlerIndex(uint typeAddress, ushort tableSize)
        {
            c.V0 = py.ReadU8(typeAddress);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint type = c.V0;
            c.V1 = type - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -16, c.V1, type);
            uint index = c.V1;
            c.V0 = index < tableSize ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, tableSize, c.V0, index);
            bool inTable = c.V0 != 0u;
            c.V0 = index << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, index);
            return inTable;
        }

        // Adds the byte offset that ReadHandlerIndex left in V0 to the table base and loads the
        // handler address into V0. It must run straight after ReadHandlerIndex.
        void ReadTableEntry(int tableReg, uint table)
        {
            uint offset = c.V0;
            c.V0 = offset + table;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, tableReg, c.V0, offset, table);
            uint address = c.V0;
            c.V0 = py.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
        }

        // Skips the record unless the byte at S1+3 equals 1. Then it counts down the byte at S1+6,
        // looks up the type, and leaves the handler address in V0 only when it returns true.
        bool PrepareObjectDispatch(ushort tableSize)
        {
            Interrupts.Poll(c, m);
            c.V1 = py.ReadU8(c.S1 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) return false;
            c.V0 = py.ReadU8(c.S1 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint timer = c.V0;
            c.V0 = timer - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, timer);
            // A counter already at 0 is not written back, so it stays at 0 rather than wrapping to
            // 255. A counter of 3 becomes 2.
            if (timer != 0u)
            {
                py.WriteU8(c.S1 + 6u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
            }
            if (!ReadHandlerIndex(c.S1, tableSize)) return false;
            ReadTableEntry(19, c.S3);
            return true;
        }

        // Handlers of this kind get the record base in A0. RA is the table target plus 8.
        void PassObject(uint target)
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = target + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        }

        // Descriptor handlers get the type-byte pointer (S1, or S2 in the descriptor loop's role)
        // in A0 and the record base in A1. RA is the target plus 12.
        void PassDescriptor(uint target)
        {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = target + 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        }

        // Returns false when the target is not one of this table's entries. The unsigned
        // subtraction makes targets below the base fall to default as well.
        bool CallObjectHandler(uint handlers, uint target)
        {
            switch (target - handlers)
            {
                case 0u:
                    PassObject(target);
                    func_801029FC(c, m);
                    break;
                case 16u:
                    PassObject(target);
                    CastlevaniaChronicles_main.func_8001EF50(c, m);
                    break;
                case 32u:
                    PassObject(target);
                    CastlevaniaChronicles_main.func_800239BC(c, m);
                    break;
                case 48u:
                    PassObject(target);
                    CastlevaniaChronicles_main.func_8002266C(c, m);
                    break;
                case 64u:
                    PassObject(target);
                    CastlevaniaChronicles_main.func_8001F6FC(c, m);
                    break;
                case 80u:
                    PassObject(target);
                    CastlevaniaChronicles_main.func_80020EC4(c, m);
                    break;
                case 96u:
                    PassObject(target);
                    CastlevaniaChronicles_main.func_80022B5C(c, m);
                    break;
                case 112u:
                    PassObject(target);
                    func_8010AF68(c, m);
                    break;
                case 128u:
                    PassObject(target);
                    CastlevaniaChronicles_main.func_8002D00C(c, m);
                    break;
                case 144u:
                    PassObject(target);
                    CastlevaniaChronicles_main.func_80027A7C(c, m);
                    break;
                // This entry calls nothing, but it counts as handled so the loop moves on.
                case 152u:
                    break;
                // Unknown targets let the caller try another table or pass control through
                // Dispatcher.Call.
                default:
                    return false;
            }
            return true;
        }

        // Same scheme as CallObjectHandler but against its own base, with eleven calls at 16-byte
        // steps and a no-op entry at 168.
        bool CallStageObjectHandler(uint target)
        {
            switch (target - stageObjectHandlers)
            {
                case 0u:
                    PassObject(target);
                    func_801029FC(c, m);
                    break;
                case 16u:
                    PassObject(target);
                    func_80101E74(c, m);
                    break;
                case 32u:
                    PassObject(target);
                    func_8010319C(c, m);
                    break;
                case 48u:
                    PassObject(target);
                    CastlevaniaChronicles_main.func_8001EF50(c, m);
                    break;
                case 64u:
                    PassObject(target);
                    CastlevaniaChronicles_main.func_800239BC(c, m);
                    break;
                case 80u:
                    PassObject(target);
                    CastlevaniaChronicles_main.func_8002266C(c, m);
                    break;
                case 96u:
                    PassObject(target);
                    CastlevaniaChronicles_main.func_80020EC4(c, m);
                    break;
                case 112u:
                    PassObject(target);
                    CastlevaniaChronicles_main.func_80022B5C(c, m);
                    break;
                case 128u:
                    PassObject(target);
                    func_8010B4AC(c, m);
                    break;
                case 144u:
                    PassObject(target);
                    func_8010AF68(c, m);
                    break;
                case 160u:
                    PassObject(target);
                    CastlevaniaChronicles_main.func_80027A7C(c, m);
                    break;
                case 168u:
                    break;
                default:
                    return false;
            }
            return true;
        }

        // Entries are 20 bytes apart. Every call gets the descriptor arguments, and offset 452 is
        // the no-op entry.
        bool CallDescriptorHandler(uint target)
        {
            switch (target - descriptorHandlers)
            {
                case 0u:
                    PassDescriptor(target);
                    func_8010A778(c, m);
                    break;
                case 20u:
                    PassDescriptor(target);
                    func_80102B80(c, m);
                    break;
                case 40u:
                    PassDescriptor(target);
                    // This entry is reached through the dispatcher by fixed address rather than by
                    // a direct call.
                    Dispatcher.Call(c, m, 2148543900u);
                    break;
                case 60u:
                    PassDescriptor(target);
                    func_80103350(c, m);
                    break;
                case 80u:
                    PassDescriptor(target);
                    func_801020D8(c, m);
                    break;
                case 100u:
                    PassDescriptor(target);
                    func_80102508(c, m);
                    break;
                case 120u:
                    PassDescriptor(target);
                    func_80102F50(c, m);
                    break;
                case 140u:
                    PassDescriptor(target);
                    func_80103278(c, m);
                    break;
                case 160u:
                    PassDescriptor(target);
                    func_8010279C(c, m);
                    break;
                case 180u:
                    PassDescriptor(target);
                    CastlevaniaChronicles_main.func_800224FC(c, m);
                    break;
                case 200u:
                    PassDescriptor(target);
                    CastlevaniaChronicles_main.func_80023F74(c, m);
                    break;
                case 220u:
                    PassDescriptor(target);
                    CastlevaniaChronicles_main.func_80022974(c, m);
                    break;
                case 240u:
                    PassDescriptor(target);
                    CastlevaniaChronicles_main.func_80022C38(c, m);
                    break;
                case 260u:
                    PassDescriptor(target);
                    func_8010BBD4(c, m);
                    break;
                case 280u:
                    PassDescriptor(target);
                    func_8010B2B4(c, m);
                    break;
                case 300u:
                    PassDescriptor(target);
                    func_8010E3D4(c, m);
                    break;
                case 320u:
                    PassDescriptor(target);
                    CastlevaniaChronicles_main.func_800204C8(c, m);
                    break;
                case 340u:
                    PassDescriptor(target);
                    CastlevaniaChronicles_main.func_8002AB0C(c, m);
                    break;
                case 360u:
                    PassDescriptor(target);
                    CastlevaniaChronicles_main.func_8002AF70(c, m);
                    break;
                case 380u:
                    PassDescriptor(target);
                    func_8010D880(c, m);
                    break;
                case 400u:
                    PassDescriptor(target);
                    func_8010DD58(c, m);
                    break;
                case 420u:
                    PassDescriptor(target);
                    CastlevaniaChronicles_main.func_8002CAD4(c, m);
                    break;
                case 440u:
                    PassDescriptor(target);
                    CastlevaniaChronicles_main.func_80026204(c, m);
                    break;
                case 452u:
                    break;
                default:
                    return false;
            }
            return true;
        }

        // Moves the record base to the next 180-byte record.
        void AdvanceS0()
        {
            uint entity = c.S0;
            c.S0 = entity + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, entity);
        }

        // Advances S1 and S0 by one record and counts S2 up. It returns false once 84 records are
        // done. After the last step both pointers have moved 84 × 180 = 15120 bytes.
        bool NextObject()
        {
            uint slot = c.S1;
            c.S1 = slot + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, slot);
            uint index = c.S2;
            c.S2 = index + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, index);
            uint counter = c.S2;
            // A signed compare against 84, with the counter starting at 0 from BeginObjectLoop.
            c.V0 = (int)counter < 84 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 84, c.V0, counter);
            bool more = c.V0 != 0u;
            AdvanceS0();
            return more;
        }

        // The descriptor loop's step, with S2 as the record pointer and S3 as the counter. It also
        // stops at 84 and moves S0 in step.
        bool NextDescriptor()
        {
            uint slot = c.S2;
            c.S2 = slot + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, slot);
            uint index = c.S3;
            c.S3 = index + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, index);
            uint counter = c.S3;
            c.V0 = (int)counter < 84 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 84, c.V0, counter);
            bool more = c.V0 != 0u;
            AdvanceS0();
            return more;
        }

        // Returns true when all records have been visited. It returns false right after handing an
        // unknown target to Dispatcher.Call.
        bool RunObjectLoop(uint handlers)
        {
            while (true)
            {
                // Records that fail the flag or type check skip the handler call and go straight
                // to NextObject.
                if (PrepareObjectDispatch(33) && !CallObjectHandler(handlers, c.V0))
                {
                    Dispatcher.Call(c, m, c.V0);
                    return false;
                }
                if (!NextObject()) return true;
            }
        }

        // Uses an 86-entry table, so types 16 to 101 are looked up. A target outside the stage
        // table is tried next as a descriptor handler, then as a late-object handler. Each of
        // those finishes the walk with its own loop.
        bool RunStageObjectLoop()
        {
            while (true)
            {
                if (PrepareObjectDispatch(86))
                {
                    uint target = c.V0;
                    if (!CallStageObjectHandler(target))
                    {
                        // After a fallback handler, the Finish* loop carries on and restores the
                        // frame itself, so this loop reports false to keep the caller from
                        // restoring it again.
                        if (CallDescriptorHandler(target)) FinishDescriptorLoop();
                        else if (CallObjectHandler(lateObjectHandlers, target)) FinishObjectLoop();
                        else Dispatcher.Call(c, m, c.V0);
                        return false;
                    }
                }
                if (!NextObject()) return true;
            }
        }

        // Like the object loop but without the countdown byte. It reads the flag at S2+3, uses an
        // 88-entry table whose base is in S4, and passes descriptor arguments.
        bool RunDescriptorLoop()
        {
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = py.ReadU8(c.S2 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0 && ReadHandlerIndex(c.S2, 88))
                {
                    // Register 20 (S4) holds this loop's table base for Pgxp tracking.
                    ReadTableEntry(20, c.S4);
                    uint target = c.V0;
                    if (!CallDescriptorHandler(target))
                    {
                        if (CallObjectHandler(lateObjectHandlers, target)) FinishObjectLoop();
                        else Dispatcher.Call(c, m, c.V0);
                        return false;
                    }
                }
                if (!NextDescriptor()) return true;
            }
        }

        // Moves past the record just handled. It restores the frame if that was the last record,
        // or if the rest of the walk with the late-object table completes without dispatching
        // away.
        void FinishObjectLoop()
        {
            if (!NextObject() || RunObjectLoop(lateObjectHandlers)) RestoreFrame();
        }

        // The descriptor counterpart of FinishObjectLoop. It uses RestoreDescriptorFrame, which
        // also reloads S4.
        void FinishDescriptorLoop()
        {
            if (!NextDescriptor() || RunDescriptorLoop()) RestoreDescriptorFrame();
        }

        // The epilogue for the object paths: RA from SP+32, then the shared restore.
        void RestoreFrame()
        {
            c.RA = py.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            RestoreCalleeSaved();
        }

        // Loads RA from SP+36 and S4 from SP+32 before the shared restore of S3 to S0.
        void RestoreDescriptorFrame()
        {
            c.RA = py.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S4 = py.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            RestoreCalleeSaved();
        }

        // Reloads S3 to S0 from the slots written at entry, then pops the 40-byte frame. It must
        // run last, because every load above is relative to the current SP.
        void RestoreCalleeSaved()
        {
            c.S3 = py.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = py.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = py.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = py.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint frame = c.SP;
            c.SP = frame + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, frame);
        }
    }
}
