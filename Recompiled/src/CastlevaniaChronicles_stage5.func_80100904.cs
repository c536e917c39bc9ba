/*
 * Reads a mode byte at 0x800592D0 and uses it to fill in and pass on up to three records that are
 * 0x4034 bytes apart, starting at 0x8010F250. Each record has the halfwords at 0x80059248 and
 * 0x8005924A copied into its offsets 12 and 14, and in every mode except 0 the second halfword is
 * first raised by the byte at 0x80059252. Each record is then passed as A0 to func_8004E8B8 or
 * func_8004E480, with the caller's A0 as A1 and two small constants in A2 and A3. The caller's A0
 * is kept in S4. The base addresses are kept in S0–S3, which are callee-saved, so they still hold
 * after each call. One 56-byte stack frame is built at entry, and every exit path tears it down
 * through the local RestoreFrame before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100904_stage5(CpuContext _c, IMemory _m)
    {
        PSMemory m = (PSMemory)_m;

        _c.V0 = 0x80060000u;
        if (CpuTracking) Lui(2, _c.V0);
        // Reads the mode byte before the frame exists. The values 0, 1 and 2 each select a branch
        // below, and any other value falls through to the code at the end.
        _c.V1 = m.ReadU8(_c.V0 - 27952U);
        if (CpuTracking) Invalidate(3);
        {
            // Reserves 56 bytes. Offsets 24 to 48 hold the saved registers, and the default path
            // also uses SP+16.
            uint tmp = _c.SP;
            _c.SP = _c.SP - 56U;
            if (CpuTracking) Addi(29, 29, -56, _c.SP, tmp);
        }
        // Saves S4 before it is overwritten. S0 to S5 and RA are stored at 24, 28, 32, 36, 40, 44
        // and 48, the same slots RestoreFrame reads back.
        m.WriteU32(_c.SP + 40U, _c.S4);
        if (CpuTracking) Sw(20, _c.SP + 40U, _c.S4);
        // Keeps the caller's A0 in S4 so that every call below can be given it again as A1, even
        // though A0 itself is reused for the record address.
        _c.S4 = _c.A0;
        if (CpuTracking) Move(20, 4, _c.S4);
        m.WriteU32(_c.SP + 48U, _c.RA);
        if (CpuTracking) Sw(31, _c.SP + 48U, _c.RA);
        m.WriteU32(_c.SP + 44U, _c.S5);
        if (CpuTracking) Sw(21, _c.SP + 44U, _c.S5);
        m.WriteU32(_c.SP + 36U, _c.S3);
        if (CpuTracking) Sw(19, _c.SP + 36U, _c.S3);
        m.WriteU32(_c.SP + 32U, _c.S2);
        if (CpuTracking) Sw(18, _c.SP + 32U, _c.S2);
        m.WriteU32(_c.SP + 28U, _c.S1);
        if (CpuTracking) Sw(17, _c.SP + 28U, _c.S1);
        // S0 is saved on both branches because RestoreFrame reloads it on every exit path.
        if (_c.V1 != 0U) {
            m.WriteU32(_c.SP + 24U, _c.S0);
            if (CpuTracking) Sw(16, _c.SP + 24U, _c.S0);
        } else {
            m.WriteU32(_c.SP + 24U, _c.S0);
            if (CpuTracking) Sw(16, _c.SP + 24U, _c.S0);
            _c.S1 = 0U;
            if (CpuTracking) Move(17, 0, _c.S1);
            _c.V0 = 0x80110000u;
            if (CpuTracking) Lui(2, _c.V0);
            uint vs_95 = _c.V0;
            // Points S0 at the first record, 0x80110000 - 0xdb0 = 0x8010F250.
            _c.S0 = _c.V0 - 0xdb0U;
            if (CpuTracking) Addi(16, 2, -3504, _c.S0, vs_95);

            do {
                // Polls interrupts once per pass, before the arguments are set up.
                Interrupts.Poll(_c, _m);
                _c.A0 = _c.S0;
                if (CpuTracking) Move(4, 16, _c.A0);
                _c.A1 = _c.S4;
                if (CpuTracking) Move(5, 20, _c.A1);
                uint vs_125 = _c.S1;
                // A2 is 16 on the first pass and 17 on the second, because S1 counts passes from
                // 0.
                _c.A2 = _c.S1 + 0x10U;
                if (CpuTracking) Addi(6, 17, 16, _c.A2, vs_125);
                // Mode 0 passes 10 in A3, and mode 2 passes 13 at the same point.
                _c.A3 = 0xaU;
                if (CpuTracking) Const(7, _c.A3);
                _c.S2 = 0x80060000u;
                if (CpuTracking) Lui(18, _c.S2);
                _c.S3 = 0x80060000u;
                if (CpuTracking) Lui(19, _c.S3);
                _c.V0 = m.ReadU16(_c.S2 - 0x6db8U);
                if (CpuTracking) Lh(2, _c.S2 - 28088, _c.V0);
                _c.V1 = m.ReadU16(_c.S3 - 0x6db6U);
                if (CpuTracking) Lh(3, _c.S3 - 28086, _c.V1);
                uint vs_261 = _c.S1;
                _c.S1 = _c.S1 + 0x1U;
                if (CpuTracking) Addi(17, 17, 1, _c.S1, vs_261);
                // Copies the two halfwords unchanged; mode 0 does not add the byte at 0x80059252.
                m.WriteU16(_c.S0 + 0xcU, (ushort)_c.V0);
                if (CpuTracking) Sh(2, _c.S0 + 12, _c.V0);
                m.WriteU16(_c.S0 + 0xeU, (ushort)_c.V1);
                if (CpuTracking) Sh(3, _c.S0 + 14, _c.V1);
                // Sets RA to the return address the called code expects, before each call.
                _c.RA = 0x80100970u;
                if (CpuTracking) Const(31, _c.RA);
                CastlevaniaChronicles_main.func_8004E8B8(_c, _m);
                // S1 was incremented before the call, so it is 1 after the first call and the loop
                // continues, and 2 after the second, when it stops. That gives exactly two calls.
                _c.V0 = ((int)_c.S1 < 0x2U) ? 1U : 0U;
                if (CpuTracking) Slti(2, 17, 2, _c.V0, _c.S1);
                if (_c.V0 == 0U) {
                    break;
                }
                uint vs_358 = _c.S0;
                // Moves to the next record only when another pass follows: 0x8010F250 + 0x4034 =
                // 0x80113284.
                _c.S0 = _c.S0 + 0x4034U;
                if (CpuTracking) Addi(16, 16, 16436, _c.S0, vs_358);
            } while (true);
            uint vs_367 = _c.S0;
            // S0 now equals 0x801172B8, the third record, which is the same address A0 receives
            // below. S0 is not read again on this path.
            _c.S0 = _c.S0 + 0x4034U;
            if (CpuTracking) Addi(16, 16, 16436, _c.S0, vs_367);
            _c.A0 = 0x80110000u;
            if (CpuTracking) Lui(4, _c.A0);
            uint vs_372 = _c.A0;
            _c.A0 = _c.A0 + 0x72b8U;
            if (CpuTracking) Addi(4, 4, 29368, _c.A0, vs_372);
            _c.A1 = _c.S4;
            if (CpuTracking) Move(5, 20, _c.A1);
            // The third record gets A2 = 31 and A3 = 6.
            _c.A2 = 0x1fU;
            if (CpuTracking) Const(6, _c.A2);
            _c.A3 = 0x6U;
            if (CpuTracking) Const(7, _c.A3);
            _c.V0 = 0x80110000u;
            if (CpuTracking) Lui(2, _c.V0);
            uint vs_386 = _c.V0;
            _c.V0 = _c.V0 - 0xdb0U;
            if (CpuTracking) Addi(2, 2, -3504, _c.V0, vs_386);
            uint vs_388 = 0U;
            // 0x8010F250 + 0x8000 = 0x80117250, and adding 0x74 gives 0x801172C4, which is the
            // third record plus 12. So the stores below land at offsets 12 and 14, the same as in
            // the loop.
            _c.V1 = 0x8000U;
            if (CpuTracking) Ori(3, 0, 32768, _c.V1, vs_388);
            // The halfwords are read again into T0 and T1 because the call may have overwritten
            // caller-saved registers. S2 and S3 still hold 0x80060000 because they are
            // callee-saved.
            _c.T0 = m.ReadU16(_c.S2 - 0x6db8U);
            if (CpuTracking) Lh(8, _c.S2 - 28088, _c.T0);
            _c.T1 = m.ReadU16(_c.S3 - 0x6db6U);
            if (CpuTracking) Lh(9, _c.S3 - 28086, _c.T1);
            uint vs_415 = _c.V0;
            uint vs_416 = _c.V1;
            _c.V0 = vs_415 + vs_416;
            if (CpuTracking) Add(2, 2, 3, _c.V0, vs_415, vs_416);
            m.WriteU16(_c.V0 + 0x74U, (ushort)_c.T0);
            if (CpuTracking) Sh(8, _c.V0 + 116, _c.T0);
            m.WriteU16(_c.V0 + 0x76U, (ushort)_c.T1);
            if (CpuTracking) Sh(9, _c.V0 + 118, _c.T1);
            _c.RA = 0x801009b4u;
            if (CpuTracking) Const(31, _c.RA);
            // In mode 0 the third record goes to func_8004E480, while mode 2 sends it to
            // func_8004E8B8.
            CastlevaniaChronicles_main.func_8004E480(_c, _m);
            // Each return path runs RestoreFrame exactly once, after its last call.
            RestoreFrame();
            return;
        }
        _c.V0 = 0x1U;
        if (CpuTracking) Const(2, _c.V0);
        // V0 is set to 2 on both branches because that is the value the mode-2 test below compares
        // against.
        if (_c.V1 != _c.V0) {
            _c.V0 = 0x2U;
            if (CpuTracking) Const(2, _c.V0);
        } else {
            _c.V0 = 0x2U;
            if (CpuTracking) Const(2, _c.V0);
            _c.S0 = 0x80110000u;
            if (CpuTracking) Lui(16, _c.S0);
            uint vs_501 = _c.S0;
            _c.S0 = _c.S0 - 0xdb0U;
            if (CpuTracking) Addi(16, 16, -3504, _c.S0, vs_501);
            _c.A0 = _c.S0;
            if (CpuTracking) Move(4, 16, _c.A0);
            _c.A1 = _c.S4;
            if (CpuTracking) Move(5, 20, _c.A1);
            // The first record in mode 1 gets A2 = 17 and A3 = 21 and goes to func_8004E480.
            _c.A2 = 0x11U;
            if (CpuTracking) Const(6, _c.A2);
            _c.S2 = 0x80060000u;
            if (CpuTracking) Lui(18, _c.S2);
            _c.S3 = 0x80060000u;
            if (CpuTracking) Lui(19, _c.S3);
            _c.S1 = 0x80060000u;
            if (CpuTracking) Lui(17, _c.S1);
            _c.A3 = 0x15U;
            if (CpuTracking) Const(7, _c.A3);
            _c.T0 = m.ReadU8(_c.S1 - 0x6daeU);
            // Byte loads have no tracking call of their own, so the destination register is only
            // marked invalid.
            if (CpuTracking) Invalidate(8);
            _c.V0 = m.ReadU16(_c.S3 - 0x6db6U);
            if (CpuTracking) Lh(2, _c.S3 - 28086, _c.V0);
            _c.V1 = m.ReadU16(_c.S2 - 0x6db8U);
            if (CpuTracking) Lh(3, _c.S2 - 28088, _c.V1);
            uint vs_567 = _c.V0;
            uint vs_568 = _c.T0;
            // The sum can exceed 0xFFFF. The (ushort) cast on the store keeps only the low 16
            // bits, so 0xFFF0 + 0x20 = 0x10010 is stored as 0x0010.
            _c.V0 = vs_567 + vs_568;
            if (CpuTracking) Add(2, 2, 8, _c.V0, vs_567, vs_568);
            m.WriteU16(_c.S0 + 0xcU, (ushort)_c.V1);
            if (CpuTracking) Sh(3, _c.S0 + 12, _c.V1);
            m.WriteU16(_c.S0 + 0xeU, (ushort)_c.V0);
            if (CpuTracking) Sh(2, _c.S0 + 14, _c.V0);
            _c.RA = 0x80100a08u;
            if (CpuTracking) Const(31, _c.RA);
            CastlevaniaChronicles_main.func_8004E480(_c, _m);
            uint vs_619 = _c.S0;
            // The second record is at 0x8010F250 + 0x4034 = 0x80113284 and gets A2 = 31 and A3 =
            // 6.
            _c.A0 = _c.S0 + 0x4034U;
            if (CpuTracking) Addi(4, 16, 16436, _c.A0, vs_619);
            _c.A1 = _c.S4;
            if (CpuTracking) Move(5, 20, _c.A1);
            _c.A2 = 0x1fU;
            if (CpuTracking) Const(6, _c.A2);
            _c.A3 = 0x6U;
            if (CpuTracking) Const(7, _c.A3);
            // The values are loaded again after the call, because T0, V0 and V1 are caller-saved.
            _c.T0 = m.ReadU8(_c.S1 - 0x6daeU);
            if (CpuTracking) Invalidate(8);
            _c.V0 = m.ReadU16(_c.S3 - 0x6db6U);
            if (CpuTracking) Lh(2, _c.S3 - 28086, _c.V0);
            _c.V1 = m.ReadU16(_c.S2 - 0x6db8U);
            if (CpuTracking) Lh(3, _c.S2 - 28088, _c.V1);
            uint vs_633 = _c.V0;
            uint vs_634 = _c.T0;
            _c.V0 = vs_633 + vs_634;
            if (CpuTracking) Add(2, 2, 8, _c.V0, vs_633, vs_634);
            // 0x4040 and 0x4042 are 0x4034 + 12 and 0x4034 + 14, which are offsets 12 and 14 of
            // the second record that A0 points at.
            m.WriteU16(_c.S0 + 0x4040U, (ushort)_c.V1);
            if (CpuTracking) Sh(3, _c.S0 + 16448, _c.V1);
            m.WriteU16(_c.S0 + 0x4042U, (ushort)_c.V0);
            if (CpuTracking) Sh(2, _c.S0 + 16450, _c.V0);
            _c.RA = 0x80100a34u;
            if (CpuTracking) Const(31, _c.RA);
            // Mode 1 processes only two records, the first through func_8004E480 and the second
            // through func_8004E8B8.
            CastlevaniaChronicles_main.func_8004E8B8(_c, _m);
            RestoreFrame();
            return;
        }
        // Reached for every mode other than 0 and 1, with V0 holding 2. A0 gets the upper half of
        // the record address on both branches.
        if (_c.V1 != _c.V0) {
            _c.A0 = 0x80110000u;
            if (CpuTracking) Lui(4, _c.A0);
        } else {
            _c.A0 = 0x80110000u;
            if (CpuTracking) Lui(4, _c.A0);
            _c.S1 = 0U;
            if (CpuTracking) Move(17, 0, _c.S1);
            // In mode 2, S5 also holds 0x80060000 and is used to read the second halfword. It is
            // one of the registers saved at entry.
            _c.S5 = 0x80060000u;
            if (CpuTracking) Lui(21, _c.S5);
            _c.V0 = 0x80110000u;
            if (CpuTracking) Lui(2, _c.V0);
            uint vs_718 = _c.V0;
            _c.S0 = _c.V0 - 0xdb0U;
            if (CpuTracking) Addi(16, 2, -3504, _c.S0, vs_718);

            do {
                Interrupts.Poll(_c, _m);
                _c.A0 = _c.S0;
                if (CpuTracking) Move(4, 16, _c.A0);
                _c.A1 = _c.S4;
                if (CpuTracking) Move(5, 20, _c.A1);
                uint vs_748 = _c.S1;
                _c.A2 = _c.S1 + 0x10U;
                if (CpuTracking) Addi(6, 17, 16, _c.A2, vs_748);
                _c.A3 = 0xdU;
                if (CpuTracking) Const(7, _c.A3);
                _c.S2 = 0x80060000u;
                if (CpuTracking) Lui(18, _c.S2);
                _c.S3 = 0x80060000u;
                if (CpuTracking) Lui(19, _c.S3);
                uint vs_776 = _c.S1;
                _c.S1 = _c.S1 + 0x1U;
                if (CpuTracking) Addi(17, 17, 1, _c.S1, vs_776);
                // The byte is read through S3 and the halfwords through S5 and S2. All three hold
                // 0x80060000, so the addresses match those used by the other modes.
                _c.T0 = m.ReadU8(_c.S3 - 0x6daeU);
                if (CpuTracking) Invalidate(8);
                _c.V0 = m.ReadU16(_c.S5 - 0x6db6U);
                if (CpuTracking) Lh(2, _c.S5 - 28086, _c.V0);
                _c.V1 = m.ReadU16(_c.S2 - 0x6db8U);
                if (CpuTracking) Lh(3, _c.S2 - 28088, _c.V1);
                uint vs_819 = _c.V0;
                uint vs_820 = _c.T0;
                // Unlike in mode 0, each record in this loop gets the second halfword plus the
                // byte.
                _c.V0 = vs_819 + vs_820;
                if (CpuTracking) Add(2, 2, 8, _c.V0, vs_819, vs_820);
                m.WriteU16(_c.S0 + 0xcU, (ushort)_c.V1);
                if (CpuTracking) Sh(3, _c.S0 + 12, _c.V1);
                m.WriteU16(_c.S0 + 0xeU, (ushort)_c.V0);
                if (CpuTracking) Sh(2, _c.S0 + 14, _c.V0);
                _c.RA = 0x80100a8cu;
                if (CpuTracking) Const(31, _c.RA);
                CastlevaniaChronicles_main.func_8004E8B8(_c, _m);
                // Same count as in mode 0: exactly two passes, with A2 = 16 and 17.
                _c.V0 = ((int)_c.S1 < 0x2U) ? 1U : 0U;
                if (CpuTracking) Slti(2, 17, 2, _c.V0, _c.S1);
                if (_c.V0 == 0U) {
                    break;
                }
                uint vs_856 = _c.S0;
                _c.S0 = _c.S0 + 0x4034U;
                if (CpuTracking) Addi(16, 16, 16436, _c.S0, vs_856);
            } while (true);
            uint vs_865 = _c.S0;
            // Leaves S0 at the third record, 0x801172B8. S0 is not read again on this path.
            _c.S0 = _c.S0 + 0x4034U;
            if (CpuTracking) Addi(16, 16, 16436, _c.S0, vs_865);
            _c.A0 = 0x80110000u;
            if (CpuTracking) Lui(4, _c.A0);
            uint vs_870 = _c.A0;
            _c.A0 = _c.A0 + 0x72b8U;
            if (CpuTracking) Addi(4, 4, 29368, _c.A0, vs_870);
            _c.A1 = _c.S4;
            if (CpuTracking) Move(5, 20, _c.A1);
            _c.A2 = 0x1fU;
            if (CpuTracking) Const(6, _c.A2);
            // The third record gets A3 = 4 here, where mode 0 uses 6.
            _c.A3 = 0x4U;
            if (CpuTracking) Const(7, _c.A3);
            _c.V1 = 0x80110000u;
            if (CpuTracking) Lui(3, _c.V1);
            uint vs_884 = _c.V1;
            _c.V1 = _c.V1 - 0xdb0U;
            if (CpuTracking) Addi(3, 3, -3504, _c.V1, vs_884);
            uint vs_886 = 0U;
            // T2 = 0x8000 serves the same purpose as V1 in mode 0: 0x8010F250 + 0x8000 + 0x74 is
            // the third record plus 12.
            _c.T2 = 0x8000U;
            if (CpuTracking) Ori(10, 0, 32768, _c.T2, vs_886);
            _c.V0 = 0x80060000u;
            if (CpuTracking) Lui(2, _c.V0);
            uint vs_911 = _c.V1;
            uint vs_912 = _c.T2;
            _c.V1 = vs_911 + vs_912;
            if (CpuTracking) Add(3, 3, 10, _c.V1, vs_911, vs_912);
            _c.T1 = m.ReadU8(_c.S3 - 0x6daeU);
            if (CpuTracking) Invalidate(9);
            uint address = _c.V0 - 0x6db6U;
            _c.V0 = m.ReadU16(address);
            if (CpuTracking) Lh(2, address, _c.V0);
            _c.T0 = m.ReadU16(_c.S2 - 0x6db8U);
            if (CpuTracking) Lh(8, _c.S2 - 28088, _c.T0);
            uint vs_931 = _c.V0;
            uint vs_932 = _c.T1;
            _c.V0 = vs_931 + vs_932;
            if (CpuTracking) Add(2, 2, 9, _c.V0, vs_931, vs_932);
            // Writes the first halfword as is and the second plus the byte, into offsets 12 and 14
            // of the third record.
            m.WriteU16(_c.V1 + 0x74U, (ushort)_c.T0);
            if (CpuTracking) Sh(8, _c.V1 + 116, _c.T0);
            m.WriteU16(_c.V1 + 0x76U, (ushort)_c.V0);
            if (CpuTracking) Sh(2, _c.V1 + 118, _c.V0);
            _c.RA = 0x80100adcu;
            if (CpuTracking) Const(31, _c.RA);
            CastlevaniaChronicles_main.func_8004E8B8(_c, _m);
            RestoreFrame();
            return;
        }
        {
            uint tmp = _c.A0;
            // Any mode other than 0, 1 or 2 arrives here with A0 = 0x80110000 set at the branch
            // above. Subtracting 0xdb0 gives the first record, 0x8010F250, which is the only
            // record this path handles.
            _c.A0 = _c.A0 - 0xdb0U;
            if (CpuTracking) Addi(4, 4, -3504, _c.A0, tmp);
        }
        _c.A1 = _c.S4;
        if (CpuTracking) Move(5, 20, _c.A1);
        // Passes A2 = 16 and A3 = 10, the same as the first pass of mode 0.
        _c.A2 = 0x10U;
        if (CpuTracking) Const(6, _c.A2);
        _c.A3 = 0xaU;
        if (CpuTracking) Const(7, _c.A3);
        _c.V1 = 0x80060000u;
        if (CpuTracking) Lui(3, _c.V1);
        _c.T0 = 0x80060000u;
        if (CpuTracking) Lui(8, _c.T0);
        _c.V0 = 0x80060000u;
        if (CpuTracking) Lui(2, _c.V0);
        _c.T1 = m.ReadU16(_c.V1 - 0x6db8U);
        if (CpuTracking) Lh(9, _c.V1 - 28088, _c.T1);
        _c.T2 = m.ReadU8(_c.V0 - 0x6daeU);
        if (CpuTracking) Invalidate(10);
        _c.V1 = m.ReadU16(_c.T0 - 0x6db6U);
        if (CpuTracking) Lh(3, _c.T0 - 28086, _c.V1);
        _c.V0 = 0x4U;
        if (CpuTracking) Const(2, _c.V0);
        // Stores 4 at SP+16, which under the MIPS O32 convention is the first argument passed on
        // the stack after the four register arguments. Only this path writes that slot.
        m.WriteU32(_c.SP + 0x10U, _c.V0);
        if (CpuTracking) Sw(2, _c.SP + 16, _c.V0);
        uint vs_1031 = _c.V1;
        uint vs_1032 = _c.T2;
        // The second halfword is raised by the byte, and the sum wraps to 16 bits when it is
        // stored.
        _c.V1 = vs_1031 + vs_1032;
        if (CpuTracking) Add(3, 3, 10, _c.V1, vs_1031, vs_1032);
        m.WriteU16(_c.A0 + 0xcU, (ushort)_c.T1);
        if (CpuTracking) Sh(9, _c.A0 + 12, _c.T1);
        m.WriteU16(_c.A0 + 0xeU, (ushort)_c.V1);
        if (CpuTracking) Sh(3, _c.A0 + 14, _c.V1);
        _c.RA = 0x80100b24u;
        if (CpuTracking) Const(31, _c.RA);
        // The default path makes a single call, for the first record.
        CastlevaniaChronicles_main.func_8004E8B8(_c, _m);
        RestoreFrame();

        // Reads back every register saved at entry and then releases the 56 bytes. This returns
        // RA, S0 to S5 and SP to the caller as they were on entry.
        void RestoreFrame()
        {
            _c.RA = m.ReadU32(_c.SP + 0x30U);
            if (CpuTracking) Lw(31, _c.SP + 48, _c.RA);
            _c.S5 = m.ReadU32(_c.SP + 0x2cU);
            if (CpuTracking) Lw(21, _c.SP + 44, _c.S5);
            _c.S4 = m.ReadU32(_c.SP + 0x28U);
            if (CpuTracking) Lw(20, _c.SP + 40, _c.S4);
            _c.S3 = m.ReadU32(_c.SP + 0x24U);
            if (CpuTracking) Lw(19, _c.SP + 36, _c.S3);
            _c.S2 = m.ReadU32(_c.SP + 0x20U);
            if (CpuTracking) Lw(18, _c.SP + 32, _c.S2);
            _c.S1 = m.ReadU32(_c.SP + 0x1cU);
            if (CpuTracking) Lw(17, _c.SP + 28, _c.S1);
            _c.S0 = m.ReadU32(_c.SP + 0x18U);
            if (CpuTracking) Lw(16, _c.SP + 24, _c.S0);
            {
                // Adds back exactly the 56 bytes subtracted at entry, so SP matches the caller's
                // value.
                uint tmp = _c.SP;
                _c.SP = _c.SP + 56U;
                if (CpuTracking) Addi(29, 29, 56, _c.SP, tmp);
            }
        }
    }
}
