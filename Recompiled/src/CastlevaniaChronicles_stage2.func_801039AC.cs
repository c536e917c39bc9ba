/*
 * Builds up to eight 180-byte records for the structure that S4 points to. Each record's slot
 * index comes from CastlevaniaChronicles_main.func_8002921C. The byte at S4+10 works as a flag:
 * when it is 1, the method only restores registers. Otherwise it calls the allocator in a loop,
 * writes each returned index into an 8-byte-stride list starting at S4+18, and fills the matching
 * table record with positions from S4+104 and S4+108 plus fixed defaults. When eight are filled,
 * the flag becomes 1. When fewer are obtained, the claimed records are walked back and the flag is
 * set to 0.
 */
using System.Runtime.CompilerServices;
#pragma warning disable CS9077

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801039AC_stage2(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // The explicit cast throws if m is any other IMemory implementation, so callers must pass
        // a PSMemory.
        RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
        // S0–S2 are reused below as the record counter, the entry cursor and the Y base, so they
        // are saved at SP+32..40 first; the epilogue reads them back from the same offsets. Each
        // tracking call mirrors the step into PGXP using MIPS register numbers (16 = S0, 17 = S1,
        // 18 = S2).
        e.WriteU32(c.SP+40, c.S2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18,c.SP+40,c.S2); }
        e.WriteU32(c.SP+36, c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17,c.SP+36,c.S1); }
        e.WriteU32(c.SP+32, c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16,c.SP+32,c.S0); }
        // Reads the flag byte at S4+10; the value 1 is written further down once all eight records
        // were created.
        c.V1 = e.ReadU8(c.S4+10); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
        c.V0 = 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2,c.V0); }
        // Flag already 1: nothing is built, and control goes straight to the register restore with
        // S0 = 0.
        if (c.V1 == c.V0) {
            c.S0 = 0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16,0,c.S0); }
        } else {
            c.S0 = 0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16,0,c.S0); }
            c.V0 = 2147876864; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0); }
            uint tableHi = c.V0;
            // S6 is the base of the record table, formed as an upper-half constant plus the signed
            // offset -22456; all slot addresses below are added to it.
            c.S6 = c.V0 - 22456; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(22,2,(short)(-22456),c.S6,tableHi); }
            // S5 stays 1 for the whole loop and is the value stamped into bytes +3, +4 and +16 of
            // every record.
            c.S5 = 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(21,c.S5); }
            // S1 is the cursor into the list at S4; each pass stores at S1+18 and then advances S1
            // by 8.
            c.S1 = c.S4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17,20,c.S1); }
            // S3 is the X base from S4+104, and V1 is the word at S4+108, which becomes the Y base
            // after the 2048 is added.
            c.S3 = e.ReadU32(c.S4+104); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19,c.S4+104,c.S3); }
            c.V1 = e.ReadU32(c.S4+108); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3,c.S4+108,c.V1); }
            c.V0 = 11; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2,c.V0); }
            // 11 goes into the request block at SP+16, whose address is passed to the allocator in
            // A0. The rollback below compares record byte +1 against the same constant 11.
            e.WriteU32(c.SP+20, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2,c.SP+20,c.V0); }
            uint baseY = c.V1;
            c.S2 = c.V1 + 2048; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18,3,(short)2048,c.S2,baseY); }
            while (true) {
                // Lets the runtime deliver pending interrupts once per iteration, since this loop
                // may spin through several allocator calls.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint stackTop = c.SP;
                c.A0 = c.SP + 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4,29,(short)16,c.A0,stackTop); }
                // RA is set to the fixed return address the callee would see after a MIPS jal,
                // before the direct C# call.
                c.RA = 2148547060; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31,c.RA); }
                CastlevaniaChronicles_main.func_8002921C(c, m);
                c.A0 = c.V0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4,2,c.A0); }
                // A negative result means no slot was available. The loop stops with S0 holding
                // the number of records already built, and the shifted value in V1 is not used
                // afterwards.
                if ((int)c.A0 < 0) {
                    uint negativeSlot = c.A0;
                    c.V1 = c.A0 << 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3,4,1,c.V1,negativeSlot); }
                    break;
                }
                uint slot = c.A0;
                c.V1 = c.A0 << 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3,4,1,c.V1,slot); }
                uint slotTwice = c.V1;
                uint slotOnce = c.A0;
                // The next shifts compute slot * 180 without a multiply: (slot*2 + slot) = 3s, 3s
                // << 4 = 48s, 48s - 3s = 45s, 45s << 2 = 180s. For slot 2 that is 6, 96, 90 and
                // 360.
                c.V1 = slotTwice + slotOnce; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3,3,4,c.V1,slotTwice,slotOnce); }
                uint slotTriple = c.V1;
                c.V0 = c.V1 << 4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,3,4,c.V0,slotTriple); }
                uint slotTimes48 = c.V0;
                uint slotTimes3 = c.V1;
                c.V0 = slotTimes48 - slotTimes3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2,2,3,c.V0,slotTimes48,slotTimes3); }
                uint slotTimes45 = c.V0;
                c.V0 = c.V0 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,2,2,c.V0,slotTimes45); }
                uint slotOffset = c.V0;
                uint tableBase = c.S6;
                // V1 is now the record address, table base + slot * 180.
                c.V1 = slotOffset + tableBase; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3,2,22,c.V1,slotOffset,tableBase); }
                // The slot index is kept as a halfword in the list so the rollback can find the
                // record again; S1 is then moved to the next 8-byte entry.
                e.WriteU16(c.S1+18, (ushort)c.A0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4,c.S1+18,c.A0); }
                uint prevS1 = c.S1;
                c.S1 = c.S1 + 8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17,17,(short)8,c.S1,prevS1); }
                // Byte +5 gets the record's ordinal within this call (0 for the first one), taken
                // before S0 is incremented.
                e.WriteU8(c.V1+5, (byte)c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1+5,c.S0); }
                uint prevS0 = c.S0;
                c.S0 = c.S0 + 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16,16,(short)1,c.S0,prevS0); }
                uint startX = c.S3;
                // Both position copies at +136 and +140 are the bases shifted left by 8, so a base
                // of 3 is stored as 768. The unshifted values go to +88 and +92.
                c.V0 = c.S3 << 8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,19,8,c.V0,startX); }
                e.WriteU32(c.V1+136, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2,c.V1+136,c.V0); }
                uint startY = c.S2;
                c.V0 = c.S2 << 8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,18,8,c.V0,startY); }
                e.WriteU32(c.V1+140, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2,c.V1+140,c.V0); }
                // Fixed defaults for a new record: byte +2 = 255, halfword +86 = 128, word +116 =
                // 7.
                c.V0 = 255; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2,c.V0); }
                e.WriteU8(c.V1+2, (byte)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1+2,c.V0); }
                c.V0 = 128; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2,c.V0); }
                e.WriteU16(c.V1+86, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.V1+86,c.V0); }
                c.V0 = 7; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2,c.V0); }
                e.WriteU32(c.V1+116, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2,c.V1+116,c.V0); }
                // Only the low 16 bits of this constant are stored, so halfwords +18 and +20 get
                // 0xFFFB (-5 as a signed short). Halfwords +22 and +24 get 10.
                c.V0 = 4294967291; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2,c.V0); }
                e.WriteU16(c.V1+18, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.V1+18,c.V0); }
                e.WriteU16(c.V1+20, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.V1+20,c.V0); }
                c.V0 = 10; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2,c.V0); }
                e.WriteU16(c.V1+22, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.V1+22,c.V0); }
                e.WriteU16(c.V1+24, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.V1+24,c.V0); }
                uint count = c.S0;
                // The continue test, S0 < 8, is computed here but used only at the end of the
                // pass, after the remaining stores.
                c.V0 = (uint)(((int)c.S0 < 8) ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2,16,(short)8,c.V0,count); }
                e.WriteU32(c.V1+88, c.S3); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19,c.V1+88,c.S3); }
                e.WriteU32(c.V1+92, c.S2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18,c.V1+92,c.S2); }
                // Words +96, +100 and +120 through +132 are cleared so no value from a previous
                // use of the slot survives.
                e.WriteU32(c.V1+100, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0,c.V1+100,0); }
                e.WriteU32(c.V1+96, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0,c.V1+96,0); }
                e.WriteU32(c.V1+120, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0,c.V1+120,0); }
                e.WriteU32(c.V1+124, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0,c.V1+124,0); }
                e.WriteU32(c.V1+128, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0,c.V1+128,0); }
                e.WriteU32(c.V1+132, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0,c.V1+132,0); }
                e.WriteU8(c.V1+4, (byte)c.S5); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1+4,c.S5); }
                e.WriteU8(c.V1+3, (byte)c.S5); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1+3,c.S5); }
                e.WriteU8(c.V1+16, (byte)c.S5); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1+16,c.S5); }
                // Leaves after the eighth record, when S0 reaches 8; S0 can therefore never exceed
                // 8.
                if (c.V0 == 0) break;
            }
            c.V0 = 8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2,c.V0); }
            // Exactly eight built: the flag at S4+10 becomes 1, so the next call takes the early
            // exit.
            if (c.S0 == c.V0) {
                c.V0 = 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2,c.V0); }
                e.WriteU8(c.S4+10, (byte)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S4+10,c.V0); }
            } else {
                c.V0 = 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2,c.V0); }
                // Zero records built: the rollback is skipped and only the flag is cleared.
                if ((int)c.S0 <= 0) {
                    c.V0 = 2147876864; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0); }
                } else {
                    c.V0 = 2147876864; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0); }
                    uint entryHi = c.V0;
                    // A3 is the same table base as S6, and A2 holds the 11 that the rollback
                    // compares against.
                    c.A3 = c.V0 - 22456; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7,2,(short)(-22456),c.A3,entryHi); }
                    c.A2 = 11; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6,c.A2); }
                    while (true) {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        uint remaining = c.S0;
                        // Walks the claimed entries from the newest back to the oldest; A1 = S0 -
                        // 1 is the entry being checked. With three records built, it visits
                        // entries 2, 1 and 0.
                        c.A1 = c.S0 - 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5,16,(short)(-1),c.A1,remaining); }
                        uint entry = c.A1;
                        c.V0 = c.A1 << 3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,5,3,c.V0,entry); }
                        uint ownerBase = c.S4;
                        uint entryOffset = c.V0;
                        c.V0 = ownerBase + entryOffset; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,20,2,c.V0,ownerBase,entryOffset); }
                        // Reloads the slot index stored at entry+18, sign-extending the halfword,
                        // and converts it to a record address with the same *180 sequence as
                        // above.
                        c.A0 = (uint)(short)e.ReadU16(c.V0+18); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4,c.V0+18,c.A0); }
                        uint index = c.A0;
                        c.V1 = c.A0 << 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3,4,1,c.V1,index); }
                        uint indexTwice = c.V1;
                        uint indexOnce = c.A0;
                        c.V1 = indexTwice + indexOnce; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3,3,4,c.V1,indexTwice,indexOnce); }
                        uint indexTriple = c.V1;
                        c.V0 = c.V1 << 4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,3,4,c.V0,indexTriple); }
                        uint indexTimes48 = c.V0;
                        uint indexTimes3 = c.V1;
                        c.V0 = indexTimes48 - indexTimes3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2,2,3,c.V0,indexTimes48,indexTimes3); }
                        uint indexTimes45 = c.V0;
                        c.V0 = c.V0 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,2,2,c.V0,indexTimes45); }
                        uint recordOffset = c.V0;
                        uint recordBase = c.A3;
                        c.V1 = recordOffset + recordBase; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3,2,7,c.V1,recordOffset,recordBase); }
                        c.V0 = e.ReadU8(c.V1+1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                        c.S0 = c.A1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16,5,c.S0); }
                        // Stops at the first record whose byte +1 is not 11, which leaves that
                        // record and all earlier ones untouched.
                        if (c.V0 != c.A2) break;
                        // Clears byte +1 of a record that still reads 11. The loop ends after
                        // entry 0 has been handled, because S0 has reached 0.
                        e.WriteU8(c.V1+1, (byte)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1+1,0); }
                        if ((int)c.S0 <= 0) break;
                    }
                }
                // The flag is reset to 0 whenever fewer than eight records were obtained, so a
                // later call tries the whole build again.
                e.WriteU8(c.S4+10, (byte)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S4+10,0); }
            }
        }
        // The epilogue restores RA and S0–S6 from SP+32..60 and releases 64 bytes of stack. S0–S2
        // take back the values saved at entry.
        c.RA = e.ReadU32(c.SP+60); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31,c.SP+60,c.RA); }
        c.S6 = e.ReadU32(c.SP+56); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22,c.SP+56,c.S6); }
        c.S5 = e.ReadU32(c.SP+52); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21,c.SP+52,c.S5); }
        c.S4 = e.ReadU32(c.SP+48); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20,c.SP+48,c.S4); }
        c.S3 = e.ReadU32(c.SP+44); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19,c.SP+44,c.S3); }
        c.S2 = e.ReadU32(c.SP+40); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18,c.SP+40,c.S2); }
        c.S1 = e.ReadU32(c.SP+36); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17,c.SP+36,c.S1); }
        c.S0 = e.ReadU32(c.SP+32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16,c.SP+32,c.S0); }
        uint frameSp = c.SP;
        c.SP = c.SP + 64; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29,29,(short)64,c.SP,frameSp); }
    }
}
}
