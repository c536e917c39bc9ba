/*
 * Advances one step of a small state machine for the object whose address arrives in A0 and stays
 * in S2 for the whole call. Every call first increments the counter at +132. While the state word
 * at +116 is below 5, it then loads a word from a five-entry table at 0x80100804 and switches on
 * it as a code address: five addresses are handled inline and any other goes to Dispatcher.Call.
 * The inline cases wait on the +132 counter, the halfword countdown at +86 or the byte at
 * 0x80059286, then call helper routines and usually move to the next state by incrementing +116.
 * S0–S3 and RA are saved in a 40-byte stack frame on entry and restored before the normal exit.
 */
namespace Recompiled
{
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Emitted recompiled code.
    /// </summary>
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Address: 0x80109E60
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109E60(CpuContext c, IMemory m)
        {
            // The byte and halfword accessors used below belong to PSMemory, so the IMemory passed
            // in is cast once here; the cast throws InvalidCastException if m is some other
            // IMemory implementation.
            PSMemory e = (PSMemory)m;
            // The frame is 40 bytes: S0 at +16, S1 at +20, S2 at +24, S3 at +28 and RA at +32,
            // with the lowest 16 bytes not written by this method.
            uint oldSp = c.SP;
            c.SP = c.SP - 40u; // addiu $sp, $sp, -0x28
            // Each guarded Pgxp line repeats the step just emulated for the tracker, passing guest
            // register numbers (29 is $sp) and the values before and after; all of them are
            // skipped when Pgxp.CpuTracking is off.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, oldSp); }
            // S2 is saved before A0 is copied into it, because S2 then holds the object pointer
            // across every nested call in this method and is handed back to the caller restored.
            e.WriteU32(c.SP + 24u, c.S2); // sw $s2, 24($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
            c.S2 = c.A0; // addu $s2, $a0, $zero
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
            // RA is saved because each nested call below loads c.RA with its own return address;
            // the saved value is reloaded in the epilogue.
            e.WriteU32(c.SP + 32u, c.RA); // sw $ra, 32($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
            // S3, S1 and S0 are saved because the record sweep in the 0x80109EB4 case keeps its
            // constant 144, its counter and its record pointer in them across calls to
            // func_80029720.
            e.WriteU32(c.SP + 28u, c.S3); // sw $s3, 28($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
            e.WriteU32(c.SP + 20u, c.S1); // sw $s1, 20($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            e.WriteU32(c.SP + 16u, c.S0); // sw $s0, 16($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            // The counter at +132 is incremented on every call, before the state is checked, so it
            // keeps counting even when +116 is 5 or more; the 0x80109EB4 case compares entries
            // against it.
            c.V0 = e.ReadU32(c.S2 + 132u); // lw $v0, 132($s2)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 132u, c.V0); }
            c.V1 = e.ReadU32(c.S2 + 116u); // lw $v1, 116($s2)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 116u, c.V1); }
            uint frameIn = c.V0;
            c.V0 = c.V0 + 1u; // addiu $v0, $v0, 1
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, frameIn); }
            e.WriteU32(c.S2 + 132u, c.V0); // sw $v0, 132($s2)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 132u, c.V0); }
            uint stateIn = c.V1;
            // This compare is unsigned, so any state of 5 or more, including values that would be
            // negative when read as signed, skips the table and goes straight to the register
            // restore.
            c.V0 = (uint)((uint)c.V1 < (uint)5u ? 1 : 0); // sltiu $v0, $v1, 5
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, unchecked((ushort)5), c.V0, stateIn); }
            if (c.V0 == 0u)
            {
                // V0 is loaded here but not read again on this path; control falls through to the
                // epilogue with no state work done.
                c.V0 = 2148532224u; // lui $v0, 0x8010
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0 = 2148532224u; // lui $v0, 0x8010
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint tableHi = c.V0;
                // The table base is 0x80100000 + 0x804 = 0x80100804.
                c.V0 = c.V0 + 2052u; // addiu $v0, $v0, 0x804
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)2052), c.V0, tableHi); }
                uint stateIndex = c.V1;
                // Each table slot is a 4-byte word, so state 3 gives offset 12 and slot address
                // 0x80100810.
                c.V1 = c.V1 << 2; // sll $v1, $v1, 2
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, stateIndex); }
                uint stateOffset = c.V1;
                uint tableBase = c.V0;
                c.V1 = stateOffset + tableBase; // addu $v1, $v1, $v0
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, stateOffset, tableBase); }
                c.V0 = e.ReadU32(c.V1); // lw $v0, 0($v1)
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                // The loaded word is matched against the five addresses handled inline here; a
                // table entry holding any other value reaches the default case.
                switch (c.V0)
                {
                    // Scripted step: +124 indexes 6-byte entries at 0x8010E984. When the entry's
                    // first halfword equals the +132 counter, the entry's action runs and +124
                    // advances; otherwise the call ends with nothing changed.
                    case 0x80109EB4u:
                    {
                        c.V1 = 2148597760u; // lui $v1, 0x8011
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        c.A0 = e.ReadU32(c.S2 + 124u); // lw $a0, 124($s2)
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 124u, c.A0); }
                        uint scriptHi = c.V1;
                        // 0x80110000 - 0x167C = 0x8010E984, the start of the entry array.
                        c.V1 = c.V1 - 5756u; // addiu $v1, $v1, -0x167C
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-5756)), c.V1, scriptHi); }
                        uint stepIn = c.A0;
                        // The entry offset is index*6, built as ((index<<1)+index)<<1; index 3
                        // gives 6, then 9, then 18, so the entry sits at 0x8010E996.
                        c.V0 = c.A0 << 1; // sll $v0, $a0, 1
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, stepIn); }
                        uint stepDouble = c.V0;
                        uint stepSingle = c.A0;
                        c.V0 = stepDouble + stepSingle; // addu $v0, $v0, $a0
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, stepDouble, stepSingle); }
                        uint stepTriple = c.V0;
                        c.V0 = c.V0 << 1; // sll $v0, $v0, 1
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, stepTriple); }
                        uint entryOffset = c.V0;
                        uint scriptBase = c.V1;
                        c.A3 = entryOffset + scriptBase; // addu $a3, $v0, $v1
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 2, 3, c.A3, entryOffset, scriptBase); }
                        // The entry's first halfword is the counter value at which it fires.
                        c.V1 = e.ReadU16(c.A3); // lh $v1, 0($a3)
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A3, c.V1); }
                        // +132 is reloaded after this call's increment, so an entry holding 10
                        // fires on the call where the counter goes from 9 to 10.
                        c.V0 = e.ReadU32(c.S2 + 132u); // lw $v0, 132($s2)
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 132u, c.V0); }
                        // On no match, V0 is set but unused and +124 is left alone, so the same
                        // entry is tested again on the next call.
                        if (c.V0 != c.V1)
                        {
                            c.V0 = 255u; // ori $v0, $zero, 0xff
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                        else
                        {
                            c.V0 = 255u; // ori $v0, $zero, 0xff
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            // Halfword +4 selects the action: 255 runs the record sweep, 32 calls
                            // func_80029658 with values from the entry, and any other value calls
                            // func_80109C18 with the object.
                            c.V1 = e.ReadU16(c.A3 + 4u); // lh $v1, 4($a3)
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A3 + 4u, c.V1); }
                            // This is compared with the 255 just placed in V0.
                            if (c.V1 != c.V0)
                            {
                                c.V0 = 32u; // ori $v0, $zero, 0x20
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                if (c.V1 != c.V0)
                                {
                                    // A0 is set to 130 and then replaced by S2 before the call, so
                                    // func_80109C18 receives the object pointer.
                                    c.A0 = 130u; // ori $a0, $zero, 0x82
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                    c.A0 = c.S2; // addu $a0, $s2, $zero
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                                    // c.RA is loaded with the guest return address before each
                                    // call, as a jal would do, so callee code that saves or
                                    // inspects RA sees the expected value.
                                    c.RA = 2148573132u; // 0x80109FCC
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    func_80109C18(c, m);
                                }
                                else
                                {
                                    // Arguments for func_80029658 on this path: A0 = 130, A2 = 0,
                                    // A1 built from halfword +2, and A3 from halfword +4, which is
                                    // 32 here.
                                    c.A0 = 130u; // ori $a0, $zero, 0x82
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                    c.A2 = 0u; // addu $a2, $zero, $zero
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                                    c.A1 = e.ReadU16(c.A3 + 2u); // lh $a1, 2($a3)
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.A3 + 2u, c.A1); }
                                    uint address = c.A3 + 4u;
                                    c.A3 = e.ReadU16(address); // lh $a3, 4($a3)
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, address, c.A3); }
                                    uint soundIn = c.A1;
                                    // A1 = (halfword + 0xF00) << 8; a halfword of 5 gives 0xF05
                                    // and then 0xF0500.
                                    c.A1 = c.A1 + 3840u; // addiu $a1, $a1, 0xf00
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)3840), c.A1, soundIn); }
                                    uint soundId = c.A1;
                                    c.A1 = c.A1 << 8; // sll $a1, $a1, 8
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 8, c.A1, soundId); }
                                    c.RA = 2148573056u; // 0x80109F80
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    CastlevaniaChronicles_main.func_80029658(c, m);
                                    // The helper's V0 result is kept in A1 as a record index; a
                                    // result of -1 (0xFFFFFFFF) skips all of the record writes.
                                    c.A1 = c.V0; // addu $a1, $v0, $zero
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                                    c.V0 = 4294967295u; // addiu $v0, $zero, -1
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    if (c.A1 == c.V0)
                                    {
                                        c.A0 = 2147876864u; // lui $a0, 0x8006
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                    }
                                    else
                                    {
                                        c.A0 = 2147876864u; // lui $a0, 0x8006
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                        uint entitiesHi = c.A0;
                                        // 0x80060000 - 0x57B8 = 0x8005A848, the base of the
                                        // 180-byte records that the sweep loop also walks.
                                        c.A0 = c.A0 - 22456u; // addiu $a0, $a0, -0x57B8
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(-22456)), c.A0, entitiesHi); }
                                        uint slotIn = c.A1;
                                        // The record offset is index*180, built without a
                                        // multiply: 3*index, shifted by 4 to give 48*index, minus
                                        // 3*index to give 45*index, then shifted by 2 to give
                                        // 180*index. Index 2 gives 6, 96, 90 and 360, so the
                                        // record is at 0x8005A9B0.
                                        c.V1 = c.A1 << 1; // sll $v1, $a1, 1
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 1, c.V1, slotIn); }
                                        uint slotDouble = c.V1;
                                        uint slotSingle = c.A1;
                                        c.V1 = slotDouble + slotSingle; // addu $v1, $v1, $a1
                                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, slotDouble, slotSingle); }
                                        uint slotTriple = c.V1;
                                        c.V0 = c.V1 << 4; // sll $v0, $v1, 4
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, slotTriple); }
                                        uint slotScaled = c.V0;
                                        uint slotBase = c.V1;
                                        c.V0 = slotScaled - slotBase; // subu $v0, $v0, $v1
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, slotScaled, slotBase); }
                                        uint slotWords = c.V0;
                                        c.V0 = c.V0 << 2; // sll $v0, $v0, 2
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, slotWords); }
                                        uint slotOffset = c.V0;
                                        uint entitiesBase = c.A0;
                                        c.V0 = slotOffset + entitiesBase; // addu $v0, $v0, $a0
                                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, slotOffset, entitiesBase); }
                                        // V1 = 0xFFFFF000, which is stored as a full word at +92
                                        // of the chosen record.
                                        c.V1 = 4294963200u; // addiu $v1, $zero, -0x1000
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                                        // The bytes at +3, +2 and +5 are cleared; all four stores
                                        // target the record selected by the helper's result.
                                        e.WriteU8(c.V0 + 3u, (byte)0); // sb $zero, 3($v0)
                                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 3u, 0u); }
                                        e.WriteU8(c.V0 + 2u, (byte)0); // sb $zero, 2($v0)
                                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 2u, 0u); }
                                        e.WriteU32(c.V0 + 92u, c.V1); // sw $v1, 92($v0)
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 92u, c.V1); }
                                        e.WriteU8(c.V0 + 5u, (byte)0); // sb $zero, 5($v0)
                                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 5u, 0u); }
                                    }
                                }
                            }
                            else
                            {
                                // Sweep path, taken when halfword +4 is 255: S1 counts records
                                // from 0, S3 holds 144 for the skip test, and S0 walks the records
                                // from 0x8005A848.
                                c.V0 = 32u; // ori $v0, $zero, 0x20
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                c.S1 = 0u; // addu $s1, $zero, $zero
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                                c.RA = 2148572924u; // 0x80109EFC
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                // func_80015984 runs before the sweep, while A0 still holds the
                                // +124 index loaded above.
                                CastlevaniaChronicles_main.func_80015984(c, m);
                                c.S3 = 144u; // ori $s3, $zero, 0x90
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
                                c.V0 = 2147876864u; // lui $v0, 0x8006
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                uint entitiesHi = c.V0;
                                c.S0 = c.V0 - 22456u; // addiu $s0, $v0, -0x57B8
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, unchecked((short)(-22456)), c.S0, entitiesHi); }
                                c.V0 = e.ReadU32(c.S2 + 116u); // lw $v0, 116($s2)
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 116u, c.V0); }
                                // The halfword countdown at +86 is set to 96; this is the value
                                // the 0x80109FE0 case decrements.
                                c.V1 = 96u; // ori $v1, $zero, 0x60
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                                e.WriteU16(c.S2 + 86u, (ushort)c.V1); // sh $v1, 86($s2)
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S2 + 86u, c.V1); }
                                uint phaseIn = c.V0;
                                c.V0 = c.V0 + 1u; // addiu $v0, $v0, 1
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, phaseIn); }
                                // The state advances only on the sweep path; the other entry
                                // actions leave +116 unchanged.
                                e.WriteU32(c.S2 + 116u, c.V0); // sw $v0, 116($s2)
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 116u, c.V0); }
                                // Walks 84 records of 180 bytes starting at 0x8005A848 and calls
                                // func_80029720 for each record whose byte +1 is not 129, 130 or
                                // 144.
                                while (true)
                                {
                                    // Interrupts.Poll runs once per iteration, so the runtime can
                                    // service interrupts while this loop runs.
                                    Interrupts.Poll(c, m);
                                    c.V1 = e.ReadU8(c.S0 + 1u); // lbu $v1, 1($s0)
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                                    uint kind = c.V1;
                                    // Byte +1 is 0..255, so these signed compares behave as
                                    // unsigned. Below 129, the second compare's result is ignored
                                    // and the record is processed. 129 and 130 fail the <131 test
                                    // and are skipped, 144 matches S3 and is skipped, and every
                                    // other value from 131 up is processed.
                                    c.V0 = (uint)((int)c.V1 < (int)129 ? 1 : 0); // slti $v0, $v1, 0x81
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)129), c.V0, kind); }
                                    bool skip = false;
                                    if (c.V0 != 0u)
                                    {
                                        uint kindLow = c.V1;
                                        c.V0 = (uint)((int)c.V1 < (int)131 ? 1 : 0); // slti $v0, $v1, 0x83
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)131), c.V0, kindLow); }
                                    }
                                    else
                                    {
                                        uint kindHigh = c.V1;
                                        c.V0 = (uint)((int)c.V1 < (int)131 ? 1 : 0); // slti $v0, $v1, 0x83
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)131), c.V0, kindHigh); }
                                        skip = c.V0 != 0u || c.V1 == c.S3;
                                    }
                                    if (!skip)
                                    {
                                        // func_80029720 receives the current record address in A0.
                                        c.A0 = c.S0; // addu $a0, $s0, $zero
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                        c.RA = 2148573000u; // 0x80109F48
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                        CastlevaniaChronicles_main.func_80029720(c, m);
                                    }
                                    uint countIn = c.S1;
                                    // S1 is incremented after each record; when it reaches 84 the
                                    // loop breaks before S0 advances, so records 0 through 83 are
                                    // each visited once.
                                    c.S1 = c.S1 + 1u; // addiu $s1, $s1, 1
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, countIn); }
                                    uint count = c.S1;
                                    c.V0 = (uint)((int)c.S1 < (int)84 ? 1 : 0); // slti $v0, $s1, 0x54
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, unchecked((short)84), c.V0, count); }
                                    if (c.V0 == 0u)
                                    {
                                        break;
                                    }
                                    uint entryIn = c.S0;
                                    c.S0 = c.S0 + 180u; // addiu $s0, $s0, 0xb4
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)180), c.S0, entryIn); }
                                }
                                uint lastEntry = c.S0;
                                // After the break, S0 moves one record past the last one visited;
                                // it is not read again before being restored from the frame.
                                c.S0 = c.S0 + 180u; // addiu $s0, $s0, 0xb4
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)180), c.S0, lastEntry); }
                            }
                            // Both matched paths end here and advance +124, so the next entry is
                            // tested from the next call on.
                            c.V0 = e.ReadU32(c.S2 + 124u); // lw $v0, 124($s2)
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 124u, c.V0); }
                            uint stepCount = c.V0;
                            c.V0 = c.V0 + 1u; // addiu $v0, $v0, 1
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, stepCount); }
                            e.WriteU32(c.S2 + 124u, c.V0); // sw $v0, 124($s2)
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 124u, c.V0); }
                        }
                        break;
                    }
                    // Countdown state: the halfword at +86 drops by one per call, and the state
                    // advances when it reaches zero.
                    case 0x80109FE0u:
                    {
                        c.V0 = e.ReadU16(c.S2 + 86u); // lh $v0, 86($s2)
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 86u, c.V0); }
                        uint timerIn = c.V0;
                        // Masking to 16 bits makes the zero test match the stored halfword.
                        // Starting from 96, it reaches 0 on the 96th call; a stored 0 becomes
                        // 0xFFFF, which is non-zero and keeps counting.
                        c.V0 = c.V0 - 1u; // addiu $v0, $v0, -1
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, timerIn); }
                        e.WriteU16(c.S2 + 86u, (ushort)c.V0); // sh $v0, 86($s2)
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 86u, c.V0); }
                        uint timer = c.V0;
                        c.V0 = c.V0 & 65535u; // andi $v0, $v0, 0xffff
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)65535), c.V0, timer); }
                        if (c.V0 == 0u)
                        {
                            c.RA = 2148573188u; // 0x8010A004
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            // At zero, func_80014B3C runs before +116 is incremented; on earlier
                            // calls this case only counts down.
                            CastlevaniaChronicles_main.func_80014B3C(c, m);
                            c.V0 = e.ReadU32(c.S2 + 116u); // lw $v0, 116($s2)
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 116u, c.V0); }
                            uint phaseIn = c.V0;
                            c.V0 = c.V0 + 1u; // addiu $v0, $v0, 1
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, phaseIn); }
                            e.WriteU32(c.S2 + 116u, c.V0); // sw $v0, 116($s2)
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 116u, c.V0); }
                        }
                        break;
                    }
                    // Waits until the byte at 0x80059286 (0x80060000 - 0x6D7A) equals 15; until
                    // then the case does nothing and is retried on the next call.
                    case 0x8010A00Cu:
                    {
                        c.V0 = 2147876864u; // lui $v0, 0x8006
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        // The loaded byte is marked untracked with Invalidate rather than traced
                        // as a load.
                        c.V1 = e.ReadU8(c.V0 - 28026u); // lbu $v1, -0x6D7A($v0)
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        c.V0 = 15u; // ori $v0, $zero, 0xf
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (c.V1 == c.V0)
                        {
                            c.RA = 2148573224u; // 0x8010A028
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            // Once the byte is 15, func_8001624C runs, then func_80016498 with A0
                            // = 0x801B6ECC and A1 = 1, and the state advances.
                            CastlevaniaChronicles_main.func_8001624C(c, m);
                            c.A0 = 2149253120u; // lui $a0, 0x801B
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            uint targetHi = c.A0;
                            c.A0 = c.A0 | 28364u; // ori $a0, $a0, 0x6ECC
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, unchecked((ushort)28364), c.A0, targetHi); }
                            c.A1 = 1u; // ori $a1, $zero, 0x1
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                            c.RA = 2148573240u; // 0x8010A038
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80016498(c, m);
                            c.V0 = e.ReadU32(c.S2 + 116u); // lw $v0, 116($s2)
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 116u, c.V0); }
                            uint phaseIn = c.V0;
                            c.V0 = c.V0 + 1u; // addiu $v0, $v0, 1
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, phaseIn); }
                            e.WriteU32(c.S2 + 116u, c.V0); // sw $v0, 116($s2)
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 116u, c.V0); }
                        }
                        break;
                    }
                    // This case has the same wait for the byte at 0x80059286 to equal 15, and
                    // func_8001497C must also return 0 in V0; a non-zero result leaves everything
                    // unchanged for a retry.
                    case 0x8010A040u:
                    {
                        c.V0 = 2147876864u; // lui $v0, 0x8006
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V1 = e.ReadU8(c.V0 - 28026u); // lbu $v1, -0x6D7A($v0)
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        c.V0 = 15u; // ori $v0, $zero, 0xf
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (c.V1 == c.V0)
                        {
                            c.RA = 2148573276u; // 0x8010A05C
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_8001497C(c, m);
                            if (c.V0 != 0u)
                            {
                                c.A0 = 2149253120u; // lui $a0, 0x801B
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            }
                            else
                            {
                                // On a zero result the case calls func_80016508 with 0x801B6ECC
                                // and 1, then func_80029658, then func_8001584C with A0 = 12, and
                                // then advances the state.
                                c.A0 = 2149253120u; // lui $a0, 0x801B
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                uint targetHi = c.A0;
                                c.A0 = c.A0 | 28364u; // ori $a0, $a0, 0x6ECC
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, unchecked((ushort)28364), c.A0, targetHi); }
                                c.A1 = 1u; // ori $a1, $zero, 0x1
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                                c.RA = 2148573296u; // 0x8010A070
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_80016508(c, m);
                                c.A0 = 129u; // ori $a0, $zero, 0x81
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                // A1 is zeroed first and A2 and A3 copy it, so all three arguments
                                // to func_80029658 are 0 alongside A0 = 129.
                                c.A1 = 0u; // addu $a1, $zero, $zero
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                                c.A2 = c.A1; // addu $a2, $a1, $zero
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
                                c.A3 = c.A1; // addu $a3, $a1, $zero
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 5, c.A3); }
                                c.RA = 2148573316u; // 0x8010A084
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_80029658(c, m);
                                c.A0 = 12u; // ori $a0, $zero, 0xc
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                c.RA = 2148573324u; // 0x8010A08C
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_8001584C(c, m);
                                c.V0 = e.ReadU32(c.S2 + 116u); // lw $v0, 116($s2)
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 116u, c.V0); }
                                uint phaseIn = c.V0;
                                c.V0 = c.V0 + 1u; // addiu $v0, $v0, 1
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, phaseIn); }
                                e.WriteU32(c.S2 + 116u, c.V0); // sw $v0, 116($s2)
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 116u, c.V0); }
                            }
                        }
                        break;
                    }
                    // The last inline case uses the same two conditions, byte equal to 15 and
                    // func_8001497C returning 0, but it does not advance +116.
                    case 0x8010A0A0u:
                    {
                        // S0 keeps 0x80060000 across the func_8001497C call, so the later store to
                        // 0x80059286 can use it.
                        c.S0 = 2147876864u; // lui $s0, 0x8006
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                        c.V1 = e.ReadU8(c.S0 - 28026u); // lbu $v1, -0x6D7A($s0)
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        c.V0 = 15u; // ori $v0, $zero, 0xf
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (c.V1 == c.V0)
                        {
                            c.RA = 2148573372u; // 0x8010A0BC
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_8001497C(c, m);
                            if (c.V0 != 0u)
                            {
                                c.V1 = 2147876864u; // lui $v1, 0x8006
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            }
                            else
                            {
                                c.V1 = 2147876864u; // lui $v1, 0x8006
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                c.V0 = 1u; // ori $v0, $zero, 0x1
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                // Stores 1 to the byte at 0x80059294 (0x80060000 - 0x6D6C).
                                e.WriteU8(c.V1 - 28012u, (byte)c.V0); // sb $v0, -0x6D6C($v1)
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 28012u, c.V0); }
                                c.V0 = 20u; // ori $v0, $zero, 0x14
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                // Overwrites the byte at 0x80059286 with 20, so later calls in
                                // this state fail the equals-15 test unless other code stores 15
                                // there again.
                                e.WriteU8(c.S0 - 28026u, (byte)c.V0); // sb $v0, -0x6D7A($s0)
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 - 28026u, c.V0); }
                                c.RA = 2148573400u; // 0x8010A0D8
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_80014C2C(c, m);
                                c.V0 = 4u; // ori $v0, $zero, 0x4
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                // Byte +5 of the object is set to 4 after func_80014C2C returns.
                                e.WriteU8(c.S2 + 5u, (byte)c.V0); // sb $v0, 5($s2)
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 5u, c.V0); }
                            }
                        }
                        break;
                    }
                    default:
                        // A table word not matched above is run through Dispatcher.Call at that
                        // address, and this method returns straight after, without reaching the
                        // restore block below.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // Normal exit: RA, S3, S2, S1 and S0 are reloaded from the slots written on entry,
            // then SP is raised by 40 to undo the prologue.
            c.RA = e.ReadU32(c.SP + 32u); // lw $ra, 32($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
            c.S3 = e.ReadU32(c.SP + 28u); // lw $s3, 28($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
            c.S2 = e.ReadU32(c.SP + 24u); // lw $s2, 24($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
            c.S1 = e.ReadU32(c.SP + 20u); // lw $s1, 20($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = e.ReadU32(c.SP + 16u); // lw $s0, 16($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            uint frameSp = c.SP;
            c.SP = c.SP + 40u; // addiu $sp, $sp, 0x28
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, frameSp); }
        }
    }
}
