/*
 * Sets up or updates an object on an emulated CPU context: the object's address arrives in A0, and
 * a status byte at offset 8 picks the path. A nonzero status leaves 255 in V0. A status of exactly
 * 1 also sets byte 2 of the object to 255 and byte 3 to 0. A zero status fills the object's
 * fields, clears and seeds a block of global variables at fixed addresses, calls func_80105920 and
 * func_80105994, then passes a small record built on the stack to
 * CastlevaniaChronicles_main.func_8002921C and stores its result in a global word. Each register
 * or memory change is also reported to the Pgxp tracking helpers when CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    /// <summary>
    /// Takes its inputs and gives its results through the registers in c rather than C# parameters.
    /// S0, S1 and RA are saved to a 48-byte stack frame on entry and restored at the end, so the
    /// caller sees them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103EAC (CpuContext c, IMemory m) {
        // The explicit cast requires the memory passed in to be a PSMemory; any other IMemory
        // implementation throws InvalidCastException here.
        PSMemory psm = (PSMemory)m;

        // prev keeps a register's old value so the tracking call can relate input and output; it
        // is reused for every such arithmetic step below.
        uint prev = c.SP;
        // Reserves 48 bytes: offsets 16 to 25 hold the argument record built later and offsets 32
        // to 43 hold the saved registers, so all of these must stay inside the frame if its size
        // changes.
        c.SP = (uint)((int)c.SP -48);
        if (CpuTracking) Addi(29,29, unchecked((short)-48), c.SP, prev);
        // S0 and S1 are overwritten below, so their caller values are stored first and read back
        // just before SP is restored.
        psm.WriteU32(c.SP + 32, c.S0);
        if (CpuTracking) Sw(16, c.SP + 32, c.S0);
        // S0 holds the object address for the rest of the method, because A0 is overwritten later
        // when it carries arguments to the calls.
        c.S0 = c.A0;
        if (CpuTracking) Move(16,4, c.S0);
        psm.WriteU32(c.SP + 40, c.RA);
        if (CpuTracking) Sw(31, c.SP + 40, c.RA);
        psm.WriteU32(c.SP + 36, c.S1);
        if (CpuTracking) Sw(17, c.SP + 36, c.S1);
        // Only the single byte at offset 8 is read, so values 0 to 255 select the branch: 0 runs
        // the full setup, 1 resets bytes 2 and 3, and any other value only loads V0.
        c.V1 = psm.ReadU8(c.S0 + 8);
        if (CpuTracking) Invalidate(3);
        if (c.V1 != 0) {
            c.V0 = unchecked((uint)((int)1));
            if (CpuTracking) Const(2, c.V0);
            // V0 was just set to 1 for this comparison, and both inner paths then leave 255 in V0
            // at return.
            if (c.V1 == c.V0) {
                c.V0 = unchecked((uint)((int)255));
                if (CpuTracking) Const(2, c.V0);
                // Only the low 8 bits of V0 are stored, so byte 2 becomes 255.
                psm.WriteU8(c.S0 + 2, (byte)c.V0);
                if (CpuTracking) InvalidateMem(c.S0 + 2, c.V0);
                psm.WriteU8(c.S0 + 3, (byte)0);
                if (CpuTracking) InvalidateMem(c.S0 + 3, 0);
            } else {
                c.V0 = unchecked((uint)((int)255));
                if (CpuTracking) Const(2, c.V0);
            }
        } else {
            c.V0 = unchecked((uint)((int)1));
            if (CpuTracking) Const(2, c.V0);
            c.V0 = unchecked((uint)((int)-6));
            if (CpuTracking) Const(2, c.V0);
            // Halfword stores keep the low 16 bits, so -6 is stored as 65530. The four fields at
            // offsets 18, 20, 22 and 24 receive -6, -50, 10 and 55.
            psm.WriteU16(c.S0 + 18, (ushort)c.V0);
            if (CpuTracking) Sh(2, c.S0 + 18, c.V0);
            c.V0 = unchecked((uint)((int)-50));
            if (CpuTracking) Const(2, c.V0);
            psm.WriteU16(c.S0 + 20, (ushort)c.V0);
            if (CpuTracking) Sh(2, c.S0 + 20, c.V0);
            c.V0 = unchecked((uint)((int)10));
            if (CpuTracking) Const(2, c.V0);
            psm.WriteU16(c.S0 + 22, (ushort)c.V0);
            if (CpuTracking) Sh(2, c.S0 + 22, c.V0);
            c.V0 = unchecked((uint)((int)55));
            if (CpuTracking) Const(2, c.V0);
            // V1 keeps the value 1 for the byte stores at offsets 4 and 6 below, while V0 is
            // reused in between.
            c.V1 = unchecked((uint)((int)1));
            if (CpuTracking) Const(3, c.V1);
            psm.WriteU16(c.S0 + 24, (ushort)c.V0);
            if (CpuTracking) Sh(2, c.S0 + 24, c.V0);
            c.V0 = unchecked((uint)((int)64));
            if (CpuTracking) Const(2, c.V0);
            psm.WriteU8(c.S0 + 2, (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.S0 + 2, c.V0);
            // The same base constant is reloaded before each global access, and a fixed offset is
            // subtracted from it, so every global written in this block lies in a narrow range
            // just below that base.
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU8(c.S0 + 4, (byte)c.V1);
            if (CpuTracking) InvalidateMem(c.S0 + 4, c.V1);
            psm.WriteU8(c.S0 + 5, (byte)0);
            if (CpuTracking) InvalidateMem(c.S0 + 5, 0);
            psm.WriteU8(c.S0 + 6, (byte)c.V1);
            if (CpuTracking) InvalidateMem(c.S0 + 6, c.V1);
            psm.WriteU8(c.S0 + 3, (byte)0);
            if (CpuTracking) InvalidateMem(c.S0 + 3, 0);
            // The globals are cleared one field at a time, with byte, halfword and word stores
            // matching each field's width; none of these addresses is read back in this method, so
            // the order of the clears has no effect here.
            psm.WriteU32((c.V0 - 19172), (uint)0);
            if (CpuTracking) Sw(0, c.V0 - 19172, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19176), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19176, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19178), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19178, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU8((c.V0 - 19179), (byte)0);
            if (CpuTracking) InvalidateMem(c.V0 - 19179, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU8((c.V0 - 19180), (byte)0);
            if (CpuTracking) InvalidateMem(c.V0 - 19180, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19198), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19198, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19200), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19200, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19202), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19202, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19204), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19204, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19206), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19206, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19208), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19208, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19210), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19210, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU8((c.V0 - 19211), (byte)0);
            if (CpuTracking) InvalidateMem(c.V0 - 19211, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            // A2 holds the base for the halfword at base minus 19214. That halfword is written as
            // 0 first and as 64 later; the later store wins, so it ends as 64.
            c.A2 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(6, c.A2);
            psm.WriteU8((c.V0 - 19212), (byte)0);
            if (CpuTracking) InvalidateMem(c.V0 - 19212, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19216), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19216, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19218), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19218, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU8((c.V0 - 19219), (byte)0);
            if (CpuTracking) InvalidateMem(c.V0 - 19219, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU8((c.V0 - 19220), (byte)0);
            if (CpuTracking) InvalidateMem(c.V0 - 19220, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU32((c.V0 - 19224), (uint)0);
            if (CpuTracking) Sw(0, c.V0 - 19224, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19228), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19228, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19234), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19234, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            // Two fields of the object itself are cleared among the globals: the halfword at
            // offset 84 and the word at offset 120.
            psm.WriteU16((uint)(c.S0 + 84), (ushort)0);
            if (CpuTracking) Sh(0, c.S0 + 84, 0);
            psm.WriteU32((uint)(c.S0 + 120), (uint)0);
            if (CpuTracking) Sw(0, c.S0 + 120, 0);
            psm.WriteU16((c.A2 - 19214), (ushort)0);
            if (CpuTracking) Sh(0, c.A2 - 19214, 0);
            psm.WriteU16((c.V0 - 19236), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19236, 0);
            c.V0 = unchecked((uint)((int)2147876864));
            if (CpuTracking) Lui(2, c.V0);
            // This byte comes from a different base. It stays in A0 untouched until func_80105920
            // is called, so it becomes that call's first argument.
            c.A0 = psm.ReadU8(c.V0 - 22474);
            if (CpuTracking) Invalidate(4);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19238), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19238, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19240), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19240, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU32((c.V0 - 19248), (uint)0);
            if (CpuTracking) Sw(0, c.V0 - 19248, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19254), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19254, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            c.V1 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(3, c.V1);
            psm.WriteU16((c.V0 - 19256), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19256, 0);
            // Computes an address 4100 below a second base and stores that address itself, not a
            // value read from it, into the global word at base minus 19188.
            c.V0 = unchecked((uint)((int)2148597760));
            if (CpuTracking) Lui(2, c.V0);
            prev = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 -4100));
            if (CpuTracking) Addi(2,2, unchecked((short)-4100), c.V0, prev);
            psm.WriteU32((c.V1 - 19188), (uint)c.V0);
            if (CpuTracking) Sw(2, c.V1 - 19188, c.V0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            c.V1 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(3, c.V1);
            psm.WriteU16((c.V0 - 19192), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19192, 0);
            // The halfwords at base minus 19184 and base minus 19182 receive 16 and 24.
            c.V0 = unchecked((uint)((int)16));
            if (CpuTracking) Const(2, c.V0);
            psm.WriteU16((c.V1 - 19184), (ushort)c.V0);
            if (CpuTracking) Sh(2, c.V1 - 19184, c.V0);
            c.V1 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(3, c.V1);
            c.V0 = unchecked((uint)((int)24));
            if (CpuTracking) Const(2, c.V0);
            psm.WriteU16((c.V1 - 19182), (ushort)c.V0);
            if (CpuTracking) Sh(2, c.V1 - 19182, c.V0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU32((c.V0 - 19004), (uint)0);
            if (CpuTracking) Sw(0, c.V0 - 19004, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU8((c.V0 - 19009), (byte)0);
            if (CpuTracking) InvalidateMem(c.V0 - 19009, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU8((c.V0 - 19010), (byte)0);
            if (CpuTracking) InvalidateMem(c.V0 - 19010, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU8((c.V0 - 19008), (byte)0);
            if (CpuTracking) InvalidateMem(c.V0 - 19008, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU8((c.V0 - 19011), (byte)0);
            if (CpuTracking) InvalidateMem(c.V0 - 19011, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU8((c.V0 - 19012), (byte)0);
            if (CpuTracking) InvalidateMem(c.V0 - 19012, 0);
            // Clears one word below the second base, outside the main block of globals.
            c.V0 = unchecked((uint)((int)2148597760));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU32((c.V0 - 3964), (uint)0);
            if (CpuTracking) Sw(0, c.V0 - 3964, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19128), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19128, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            // V1 = 256 is stored into both base minus 19132 and base minus 19130. Further down,
            // 1536 is shared in the same way by base minus 19252 and base minus 19250.
            c.V1 = unchecked((uint)((int)256));
            if (CpuTracking) Const(3, c.V1);
            psm.WriteU16((c.V0 - 19132), (ushort)c.V1);
            if (CpuTracking) Sh(3, c.V0 - 19132, c.V1);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19130), (ushort)c.V1);
            if (CpuTracking) Sh(3, c.V0 - 19130, c.V1);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19084), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19084, 0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            c.V1 = unchecked((uint)((int)1536));
            if (CpuTracking) Const(3, c.V1);
            psm.WriteU16((c.V0 - 19252), (ushort)c.V1);
            if (CpuTracking) Sh(3, c.V0 - 19252, c.V1);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU16((c.V0 - 19250), (ushort)c.V1);
            if (CpuTracking) Sh(3, c.V0 - 19250, c.V1);
            c.V1 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(3, c.V1);
            c.V0 = unchecked((uint)((int)11));
            if (CpuTracking) Const(2, c.V0);
            psm.WriteU16((c.V1 - 19244), (ushort)c.V0);
            if (CpuTracking) Sh(2, c.V1 - 19244, c.V0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            // A1 = 64 is written to base minus 19242 and again to base minus 19214, so both
            // halfwords end as 64.
            c.A1 = unchecked((uint)((int)64));
            if (CpuTracking) Const(5, c.A1);
            c.V1 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(3, c.V1);
            psm.WriteU16((c.V0 - 19242), (ushort)c.A1);
            if (CpuTracking) Sh(5, c.V0 - 19242, c.A1);
            c.V0 = unchecked((uint)((int)32));
            if (CpuTracking) Const(2, c.V0);
            psm.WriteU16((c.V1 - 19232), (ushort)c.V0);
            if (CpuTracking) Sh(2, c.V1 - 19232, c.V0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            c.V1 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(3, c.V1);
            psm.WriteU16((c.V0 - 19230), (ushort)0);
            if (CpuTracking) Sh(0, c.V0 - 19230, 0);
            c.V0 = unchecked((uint)((int)4));
            if (CpuTracking) Const(2, c.V0);
            psm.WriteU16((c.V1 - 19168), (ushort)c.V0);
            if (CpuTracking) Sh(2, c.V1 - 19168, c.V0);
            c.V1 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(3, c.V1);
            // 32767 is the largest positive 16-bit signed value; it is stored at base minus 19196.
            c.V0 = unchecked((uint)((int)32767));
            if (CpuTracking) Const(2, c.V0);
            psm.WriteU16((c.V1 - 19196), (ushort)c.V0);
            if (CpuTracking) Sh(2, c.V1 - 19196, c.V0);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            // S1 = 1 is read again after both calls, at the record's last byte, so the code relies
            // on those calls leaving S1 unchanged. It is also written to base minus 19194.
            c.S1 = unchecked((uint)((int)1));
            if (CpuTracking) Const(17, c.S1);
            psm.WriteU16((c.A2 - 19214), (ushort)c.A1);
            if (CpuTracking) Sh(5, c.A2 - 19214, c.A1);
            psm.WriteU16((c.V0 - 19194), (ushort)c.S1);
            if (CpuTracking) Sh(17, c.V0 - 19194, c.S1);
            // RA is set to the return address a real call would link, so called code that saves or
            // inspects RA sees a consistent value. Control itself comes back through the ordinary
            // C# call.
            c.RA = unchecked((uint)((int)2148548868));
            if (CpuTracking) Const(31, c.RA);
            func_80105920(c, m);
            // func_80105994 is called with A0 = 0. V0 is overwritten right after it, so its result
            // is not used.
            c.A0 = unchecked((uint)((int)0));
            if (CpuTracking) Move(4,0, c.A0);
            c.RA = unchecked((uint)((int)2148548876));
            if (CpuTracking) Const(31, c.RA);
            func_80105994(c, m);
            // Fills a 10-byte record at SP+16: a word at +16, the constant 84 at +20, a byte at
            // +24, and the byte 1 at +25.
            c.V0 = unchecked((uint)((int)84));
            if (CpuTracking) Const(2, c.V0);
            psm.WriteU32((uint)(c.SP + 20), (uint)c.V0);
            if (CpuTracking) Sw(2, c.SP + 20, c.V0);
            // Reads the word at object offset 88 and divides it by 256, rounding toward zero:
            // negative values get 255 added before the arithmetic shift. For -300: -300 + 255 =
            // -45, and -45 >> 8 = -1, which matches -300 / 256 truncated; without the add the
            // shift would give -2. For 3328 the result is 13, and subtracting 12 stores 1.
            c.V0 = psm.ReadU32((uint)(c.S0 + 88));
            if (CpuTracking) Lw(2, c.S0 + 88, c.V0);
            if ((int)c.V0 < 0) {
                prev = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 +255));
                if (CpuTracking) Addi(2,2, unchecked((short)255), c.V0, prev);
            }
            prev = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 8));
            if (CpuTracking) Sra(2,2, 8, c.V0, prev);
            prev = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 -12));
            if (CpuTracking) Addi(2,2, unchecked((short)-12), c.V0, prev);
            psm.WriteU32((uint)(c.SP + 16), (uint)c.V0);
            if (CpuTracking) Sw(2, c.SP + 16, c.V0);
            // The word at offset 92 goes through the same divide by 256, and then 4 is subtracted.
            c.V0 = psm.ReadU32((uint)(c.S0 + 92));
            if (CpuTracking) Lw(2, c.S0 + 92, c.V0);
            prev = c.SP;
            // A0 points at the record inside this frame. The frame is released when SP is
            // restored, so the pointer is only good for the duration of the call.
            c.A0 = unchecked((uint)((int)c.SP + 16));
            if (CpuTracking) Addi(4,29, unchecked((short)16), c.A0, prev);
            if ((int)c.V0 < 0) {
                prev = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 +255));
                if (CpuTracking) Addi(2,2, unchecked((short)255), c.V0, prev);
            }
            prev = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 8));
            if (CpuTracking) Sra(2,2, 8, c.V0, prev);
            prev = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 -4));
            if (CpuTracking) Addi(2,2, unchecked((short)-4), c.V0, prev);
            prev = c.V0;
            // These steps halve the value, rounding toward zero: the sign bit, which is 1 for
            // negatives, is added before the right shift by 1. For -5: -5 + 1 = -4, and -4 >> 1 =
            // -2, the truncated value of -5 / 2. For 7 the result is 3.
            c.V1 = unchecked((uint)((int)c.V0)) >> 31;
            if (CpuTracking) Srl(3,2, 31, c.V1, prev);
            prev = c.V0;
            uint addend = (uint)(c.V1);
            c.V0 = unchecked((uint)((int)prev +(int)addend));
            if (CpuTracking) Add(2,2,3, c.V0, prev, addend);
            prev = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 1));
            if (CpuTracking) Sra(2,2, 1, c.V0, prev);
            // Only the low 8 bits of the halved value are kept, so results outside -128 to 255
            // wrap around.
            psm.WriteU8((uint)(c.SP + 24), (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.SP + 24, c.V0);
            psm.WriteU8((uint)(c.SP + 25), (byte)c.S1);
            if (CpuTracking) InvalidateMem(c.SP + 25, c.S1);
            c.RA = unchecked((uint)((int)2148548968));
            if (CpuTracking) Const(31, c.RA);
            // The callee returns its result in V0. It is copied to V1 because V0 is needed next to
            // hold the base address of the destination global at base minus 19000.
            CastlevaniaChronicles_main.func_8002921C(c, m);
            c.V1 = c.V0;
            if (CpuTracking) Move(3,2, c.V1);
            c.V0 = unchecked((uint)((int)2148663296));
            if (CpuTracking) Lui(2, c.V0);
            psm.WriteU32((c.V0 - 19000), (uint)c.V1);
            if (CpuTracking) Sw(3, c.V0 - 19000, c.V1);
        }
        // Both branches meet here: RA, S1 and S0 are reloaded from the frame, and SP is moved back
        // by 48, undoing the entry steps. V0 keeps whatever value the path taken left in it.
        c.RA = psm.ReadU32((uint)(c.SP + 40));
        if (CpuTracking) Lw(31, c.SP + 40, c.RA);
        c.S1 = psm.ReadU32((uint)(c.SP + 36));
        if (CpuTracking) Lw(17, c.SP + 36, c.S1);
        c.S0 = psm.ReadU32((uint)(c.SP + 32));
        if (CpuTracking) Lw(16, c.SP + 32, c.S0);
        prev = c.SP;
        c.SP = (uint)((int)c.SP +48);
        if (CpuTracking) Addi(29,29, unchecked((short)48), c.SP, prev);
    }
}
