/*
 * Sets up to four 180-byte records in a table at S5, then calls func_80015C88 with 13 and returns.
 * On each of four passes it calls func_80029658 with 161, the two words at A0+88 and A0+92, and
 * 255. A result of uint.MaxValue skips that pass; any other result is used as the record index. A
 * chosen record gets fixed byte, halfword and word fields, the two argument words, a per-pass
 * value derived from S2, and two values obtained through func_8001468C and stored scaled by 64.
 * S0–S6 and RA are kept in a 72-byte stack frame and restored before return.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class CastlevaniaChronicles_stage8 {

    /// <summary>
    /// NoInlining keeps this routine a separate .NET method. The body works only on the shared
    /// CpuContext registers and memory m, so every effect reaches the caller through them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801169E4(CpuContext c, IMemory m) {
        // m is cast to PSMemory, so any other IMemory implementation throws InvalidCastException
        // here.
        PSMemory mCpu = (PSMemory)m;
        uint _pgOld;
        // The frame is 72 bytes: SP+40..SP+64 hold S0–S6, SP+68 holds RA, and the halfwords at
        // SP+32 and SP+34 are scratch slots passed to func_8001468C.
        _pgOld = c.SP;
        c.SP = c.SP - 72u;
        // Each Pgxp.CpuTracking line mirrors the preceding operation into PgxpCpu, passing MIPS
        // register numbers (29 is SP, 31 is RA, 16–22 are S0–S6) and the prior value.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-72)), c.SP, _pgOld); }
        mCpu.WriteU32(c.SP + 52u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 52u, c.S3); }
        // S3 keeps the argument pointer across calls, because A0 is reused for call arguments.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
        mCpu.WriteU32(c.SP + 48u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 48u, c.S2); }
        // S2 is a per-pass value that starts at 48 and drops by 32 after each pass, giving 48, 16,
        // 0xFFFFFFF0 and 0xFFFFFFD0.
        c.S2 = 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
        mCpu.WriteU32(c.SP + 44u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 44u, c.S1); }
        // S1 counts the passes from 0 to 3.
        c.S1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mCpu.WriteU32(c.SP + 60u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 60u, c.S5); }
        _pgOld = c.V0;
        // S5 is the table base, 0x80060000 - 22456. S6 = S5 + 18 points at the block of four
        // halfwords inside record 0.
        c.S5 = c.V0 - 22456u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 2, unchecked((short)(65536u - 22456u)), c.S5, _pgOld); }
        mCpu.WriteU32(c.SP + 64u, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 64u, c.S6); }
        _pgOld = c.S5;
        c.S6 = c.S5 + 18u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 21, unchecked((short)(18u)), c.S6, _pgOld); }
        mCpu.WriteU32(c.SP + 56u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 56u, c.S4); }
        // S4 holds the constant 1, which is stored into several byte fields of each record.
        c.S4 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
        mCpu.WriteU32(c.SP + 68u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 68u, c.RA); }
        mCpu.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); }
        while (true) {
            // Interrupts are polled at the head of every pass, in this loop and in the inner one.
            Interrupts.Poll(c, m);
            c.A0 = 161u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.A1 = mCpu.ReadU32(c.S3 + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S3 + 88u, c.A1); }
            c.A2 = mCpu.ReadU32(c.S3 + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S3 + 92u, c.A2); }
            c.A3 = 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            // RA is set to the return address the call would leave, before the C# method is
            // invoked.
            c.RA = 2148624952u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // func_80029658 gets A0=161, A1 and A2 from S3+88 and S3+92, and A3=255. Its V0 is
            // kept in A2 as the record index.
            CastlevaniaChronicles_main.func_80029658(c, m);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            // uint.MaxValue (-1 as a signed word) means no index, so the pass skips every record
            // write and goes straight to the counter step.
            if (c.A2 != c.V0) {
                _pgOld = c.A2;
                // Computes V1 = S5 + 4*(45*A2 + S1). Shift and add give 3*A2, and shifting that
                // left by 4 then subtracting it gives 45*A2. Example: A2=2 and S1=1 give S5 + 4*91
                // = S5 + 364, one word past record 2's start at 360.
                c.V1 = c.A2 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 6, 1, c.V1, _pgOld); }
                _pgOld = c.V1;
                uint _pgOld1 = c.A2;
                c.V1 = _pgOld + _pgOld1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 6, c.V1, _pgOld, _pgOld1); }
                _pgOld = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, _pgOld); }
                _pgOld = c.V0;
                uint _pgOld2 = c.V1;
                c.V0 = _pgOld - _pgOld2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _pgOld, _pgOld2); }
                _pgOld = c.V0;
                uint _pgOld3 = c.S1;
                c.V0 = _pgOld + _pgOld3;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, _pgOld, _pgOld3); }
                _pgOld = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _pgOld); }
                _pgOld = c.V0;
                uint _pgOld4 = c.S5;
                c.V1 = _pgOld + _pgOld4;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 21, c.V1, _pgOld, _pgOld4); }
                while (true) {
                    Interrupts.Poll(c, m);
                    // A0 runs from 1 to 16. The body writes zero to V1+116 on passes 1 to 15, and
                    // the line after the loop writes it once more. V1 does not change inside the
                    // loop.
                    _pgOld = c.A0;
                    c.A0 = c.A0 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(1)), c.A0, _pgOld); }
                    _pgOld = c.A0;
                    c.V0 = ((int)c.A0 < (int)16u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, unchecked((short)(16)), c.V0, _pgOld); }
                    if (c.V0 == 0) break;
                    mCpu.WriteU32(c.V1 + 116u, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 116u, 0u); }
                }
                mCpu.WriteU32(c.V1 + 116u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 116u, 0u); }
                _pgOld = c.S2;
                // Arguments for func_8001468C: A0 is the low byte of S2 (48, 16, 240 and 208 over
                // the four passes), A1 is SP+32, and A2 is SP+34, set below.
                c.A0 = c.S2 & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 18, unchecked((ushort)(((1 << 8) - 1))), c.A0, _pgOld); }
                _pgOld = c.SP;
                c.A1 = c.SP + 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)(32)), c.A1, _pgOld); }
                _pgOld = c.A2;
                // S0 becomes 180*A2, the byte offset of the record, by the same multiply-by-45
                // sequence shifted by 2. V1 = S0 + S6 addresses the record's halfwords at +18
                // through +24.
                c.V0 = c.A2 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 1, c.V0, _pgOld); }
                _pgOld = c.V0;
                uint _pgOld5 = c.A2;
                c.V0 = _pgOld + _pgOld5;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, _pgOld, _pgOld5); }
                _pgOld = c.V0;
                c.S0 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 2, 4, c.S0, _pgOld); }
                _pgOld = c.S0;
                uint _pgOld6 = c.V0;
                c.S0 = _pgOld - _pgOld6;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 16, 2, c.S0, _pgOld, _pgOld6); }
                _pgOld = c.S0;
                c.S0 = c.S0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 2, c.S0, _pgOld); }
                _pgOld = c.S0;
                uint _pgOld7 = c.S6;
                c.V1 = _pgOld + _pgOld7;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 16, 22, c.V1, _pgOld, _pgOld7); }
                // 4294967292 truncates to halfword 0xFFFC, which reads as -4 when signed. Fields
                // +18 and +20 get -4, and +22 and +24 get 8.
                c.V0 = 4294967292u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mCpu.WriteU16(c.V1 + 0u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 0u, c.V0); }
                mCpu.WriteU16(c.V1 + 2u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 2u, c.V0); }
                c.V0 = 8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                _pgOld = c.S0;
                uint _pgOld8 = c.S5;
                // From here on S0 is the absolute record address, S5 + 180*A2.
                c.S0 = _pgOld + _pgOld8;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 21, c.S0, _pgOld, _pgOld8); }
                mCpu.WriteU16(c.V1 + 4u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 4u, c.V0); }
                mCpu.WriteU16(c.V1 + 6u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 6u, c.V0); }
                c.V0 = 3u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mCpu.WriteU8(c.S0 + 4u, (byte)(c.S4 >> 0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 4u, c.S4); }
                mCpu.WriteU16(c.S0 + 84u, (ushort)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 84u, 0u); }
                mCpu.WriteU8(c.S0 + 6u, (byte)(0 >> 0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 6u, 0u); }
                mCpu.WriteU8(c.S0 + 3u, (byte)(c.V0 >> 0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0); }
                mCpu.WriteU8(c.S0 + 16u, (byte)(c.S4 >> 0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 16u, c.S4); }
                // Copies the argument's words at +88 and +92 into the record's +88 and +92.
                c.V0 = mCpu.ReadU32(c.S3 + 88u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 88u, c.V0); }
                _pgOld = c.SP;
                c.A2 = c.SP + 34u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)(34u)), c.A2, _pgOld); }
                mCpu.WriteU32(c.S0 + 88u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 88u, c.V0); }
                c.V1 = mCpu.ReadU32(c.S3 + 92u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3 + 92u, c.V1); }
                _pgOld = c.S2;
                // Record +116 gets S2 masked to 16 bits: 48, 16, 65520 or 65488 depending on the
                // pass. On pass 0 this replaces the zero written earlier at the same address.
                c.V0 = c.S2 & 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 18, unchecked((ushort)(((1 << 16) - 1))), c.V0, _pgOld); }
                mCpu.WriteU32(c.S0 + 116u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 116u, c.V0); }
                mCpu.WriteU8(c.S0 + 0u, (byte)(0 >> 0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 0u, 0u); }
                mCpu.WriteU32(c.S0 + 92u, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 92u, c.V1); }
                c.RA = 2148625132u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_8001468C(c, m);
                // Reads back the halfwords at SP+32 and SP+34 after func_8001468C, sign-extended
                // to 32 bits.
                c.V1 = (uint)(short)mCpu.ReadU16(c.SP + 32u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 32u, c.V1); }
                c.A0 = (uint)(short)mCpu.ReadU16(c.SP + 34u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.SP + 34u, c.A0); }
                c.V0 = 66u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mCpu.WriteU8(c.S0 + 5u, (byte)(c.V0 >> 0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0); }
                c.V0 = 48u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mCpu.WriteU16(c.S0 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
                c.V0 = 25u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mCpu.WriteU8(c.S0 + 2u, (byte)(c.S4 >> 0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 2u, c.S4); }
                mCpu.WriteU32(c.S0 + 132u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 132u, c.V0); }
                // Fields +96 and +100 first take the raw values. They are then overwritten with
                // those values shifted left by 6, which multiplies by 64; for example, -3 becomes
                // -192 (0xFFFFFF40).
                mCpu.WriteU32(c.S0 + 96u, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 96u, c.V1); }
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                mCpu.WriteU32(c.S0 + 100u, c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 100u, c.A0); }
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                _pgOld = c.V0;
                c.V0 = c.V0 << 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 6, c.V0, _pgOld); }
                _pgOld = c.V1;
                c.V1 = c.V1 << 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 6, c.V1, _pgOld); }
                mCpu.WriteU32(c.S0 + 96u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96u, c.V0); }
                // V0 = 0x80120000 - 26372. The unsigned bytes at V0+50 and V0+51 go into record
                // +136 and +144, and +140 is cleared.
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                _pgOld = c.V0;
                c.V0 = c.V0 - 26372u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-26372)), c.V0, _pgOld); }
                mCpu.WriteU32(c.S0 + 100u, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 100u, c.V1); }
                c.V1 = mCpu.ReadU8(c.V0 + 50u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                mCpu.WriteU32(c.S0 + 140u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 140u, 0u); }
                mCpu.WriteU32(c.S0 + 136u, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 136u, c.V1); }
                c.V0 = mCpu.ReadU8(c.V0 + 51u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                mCpu.WriteU32(c.S0 + 144u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144u, c.V0); }
            }
            // S1 is incremented before the test, so passes run for S1 = 0, 1, 2 and 3. S2 drops by
            // 32 only when another pass follows.
            _pgOld = c.S1;
            c.S1 = c.S1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(1)), c.S1, _pgOld); }
            _pgOld = c.S1;
            c.V0 = ((int)c.S1 < (int)4u) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, unchecked((short)(4)), c.V0, _pgOld); }
            if (c.V0 == 0) break;
            _pgOld = c.S2;
            c.S2 = c.S2 - 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)(-32)), c.S2, _pgOld); }
        }
        _pgOld = c.S2;
        // S2 drops by 32 once more on exit, but it is restored from the stack below, so this value
        // is not used.
        c.S2 = c.S2 - 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)(-32)), c.S2, _pgOld); }
        // After all four passes, func_80015C88 is called once with A0 = 13.
        c.A0 = 13u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = 2148625256u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80015C88(c, m);
        // Restores RA and S0–S6 from the frame and releases 72 bytes, so SP matches its value on
        // entry.
        c.RA = mCpu.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 68u, c.RA); }
        c.S6 = mCpu.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 64u, c.S6); }
        c.S5 = mCpu.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 60u, c.S5); }
        c.S4 = mCpu.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 56u, c.S4); }
        c.S3 = mCpu.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 52u, c.S3); }
        c.S2 = mCpu.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 48u, c.S2); }
        c.S1 = mCpu.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 44u, c.S1); }
        c.S0 = mCpu.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
        _pgOld = c.SP;
        c.SP = c.SP + 72u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(72)), c.SP, _pgOld); }
        return;
    }

}
