/*
 * Draws one sprite from the record at sp+16, then either hands control to func_80103400 while the
 * counter in s2 is below 2, or runs a four-pass loop over 16-byte entries starting at fp+116 and
 * then restores the saved registers and releases the 184-byte frame. Each pass advances an entry's
 * second word by its third and grows the third by 32. It then passes the first two words to
 * func_80028638, rebuilds the sprite record from the values left at sp+136 and sp+140, and draws
 * it with GsSortFastSprite. An entry whose sp+140 value reaches 225 is reseeded from func_80014754
 * results and the halfword at fp+84. Every register and memory update is mirrored into PgxpCpu
 * only when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103438_stage3(CpuContext c, IMemory m) {
            // The cast expects the runtime to pass a PSMemory; any other IMemory implementation
            // makes it throw InvalidCastException before anything is written.
            PSMemory store = (PSMemory)m;
            // Byte 31 of the sprite record at sp+16 takes the low 8 bits of the incoming v0, while
            // v1, a3, t0 and t1 arrive holding byte addresses set before this code runs.
            store.WriteU8(c.SP + 31u, (byte)c.V0); // sb $v0, 31($sp)
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            c.V1 = store.ReadU8(c.V1); // lbu $v1, 0($v1)
            // After a byte load the tracker is only told to invalidate the destination register,
            // unlike halfword and word loads, which are reported with their address and value.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = store.ReadU16(c.SP + 136u); // lh $v0, 136($sp)
            // Tracker calls name registers by number (2 = v0, 3 = v1, 4 = a0, 18 = s2, 29 = sp, 30
            // = fp, 31 = ra) and pass the new value plus the operands it came from.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 136u, c.V0);
            c.A1 = store.ReadU32(c.SP + 184u); // lw $a1, 184($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 184u, c.A1);
            // Record halfword 20 = halfword at sp+136 + byte at v1 - 8; for example 100 + 20 - 8 =
            // 112, and only the low 16 bits are stored.
            uint cx_al_9147_207 = c.V0; // addu r2, r2, r3
            c.V0 = cx_al_9147_207 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cx_al_9147_207, c.V1);
            uint cx_al_9149_207 = c.V0; // addiu r2, r2, -8
            c.V0 = cx_al_9149_207 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, cx_al_9149_207);
            store.WriteU16(c.SP + 20u, (ushort)c.V0); // sh $v0, 20($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            c.V0 = store.ReadU8(c.A3); // lbu $v0, 0($a3)
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = store.ReadU16(c.SP + 140u); // lh $v1, 140($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 140u, c.V1);
            // Record halfword 22 = halfword at sp+140 + (byte at a3 - 72); with 50 and 80 that is
            // 50 + 8 = 58, the unsigned arithmetic wrapping when the byte is below 72.
            uint cx_al_9152_207 = c.V0; // addiu r2, r2, -72
            c.V0 = cx_al_9152_207 - 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -72, c.V0, cx_al_9152_207);
            uint cx_al_9154_207 = c.V1; // addu r3, r3, r2
            c.V1 = cx_al_9154_207 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, cx_al_9154_207, c.V0);
            store.WriteU16(c.SP + 22u, (ushort)c.V1); // sh $v1, 22($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            c.V0 = store.ReadU8(c.T0); // lbu $v0, 0($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // s2 is bumped here and tested against 2 after the draw; s3 moves 6 bytes on but is
            // replaced by fp if the loop below runs.
            uint cx_so_9156_175 = c.S2; // addiu $s2, $s2, 1
            c.S2 = cx_so_9156_175 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, cx_so_9156_175);
            // Halfwords 24 and 26 take the bytes read through t0 and t1 unchanged.
            store.WriteU16(c.SP + 24u, (ushort)c.V0); // sh $v0, 24($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            c.V0 = store.ReadU8(c.T1); // lbu $v0, 0($t1)
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint cx_so_9159_182 = c.S3; // addiu $s3, $s3, 6
            c.S3 = cx_so_9159_182 + 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)6, c.S3, cx_so_9159_182);
            store.WriteU16(c.SP + 26u, (ushort)c.V0); // sh $v0, 26($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            // RA is loaded with the return address before each call so callees see the expected
            // link value; this first draw uses a0 as it arrived and a1 from sp+184.
            c.RA = 2148545668u; // 0x80103484
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // Signed test on the already incremented counter: s2 of 0 or 1 takes the hand-off
            // branch, 2 or more falls through to the loop check.
            uint cx_so_171_E = c.S2; // slti $v0, $s2, 2
            c.V0 = (int)cx_so_171_E < (int)2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 2, c.V0, cx_so_171_E);
            // This path calls func_80103400 with a0 = sp+16 and returns without the epilogue
            // below, so the saved registers and the 184-byte frame stay in place for that
            // function.
            if (c.V0 != 0) {
                uint lcl_so_176_E = c.SP; // addiu $a0, $sp, 16
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, lcl_so_176_E);
                func_80103400(c, m);
                return;
            }
            else {
                // The same a0 = sp+16 is set on this path, though every call below reloads a0
                // before use.
                uint lcl_so_181_E = c.SP; // addiu $a0, $sp, 16
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, lcl_so_181_E);
            }
            // A zero byte at fp+5 skips the loop entirely; both branches clear s2, which from here
            // counts loop passes.
            c.V0 = store.ReadU8(c.FP + 5u); // lbu $v0, 5($fp)
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0) {
                c.S2 = 0u; // move $s2, $0
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            }
            else {
                c.S2 = 0u; // move $s2, $0
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                // s3, s5, s6 and s7 start at offsets 0, 4, 8 and 12 from fp and each grows by 16
                // per pass, so pass i touches the words at fp+116+16i, fp+120+16i, fp+124+16i and
                // fp+128+16i, called words 0 to 3 below.
                c.S7 = 12u; // li $s7, 12
                if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
                c.S3 = c.FP; // move $s3, $fp
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 30, c.S3);
                c.S6 = 8u; // li $s6, 8
                if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                c.S5 = 4u; // li $s5, 4
                if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                while (true) {
                    // Polling at the top of each pass lets pending interrupts run while the loop
                    // is busy.
                    RecompOne.Runtime.Interrupts.Poll(c, m); // Poll interrupts (injected by compiler)
                    uint cx_so_19B_6 = c.FP; // addu $s0, $fp, $s5
                    uint cx_so_19B_6b = c.S5;
                    c.S0 = cx_so_19B_6 + cx_so_19B_6b;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 30, 21, c.S0, cx_so_19B_6, cx_so_19B_6b);
                    uint cx_so_19C_6 = c.FP; // addu $s1, $fp, $s6
                    uint cx_so_19C_6b = c.S6;
                    c.S1 = cx_so_19C_6 + cx_so_19C_6b;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 30, 22, c.S1, cx_so_19C_6, cx_so_19C_6b);
                    // Word 1 is advanced by word 2, then word 2 grows by 32; for example 1000 and
                    // 64 become 1064 and 96, and both unsigned additions wrap on overflow.
                    c.V0 = store.ReadU32(c.S0 + 116u); // lw $v0, 116($s0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
                    c.V1 = store.ReadU32(c.S1 + 116u); // lw $v1, 116($s1)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 116u, c.V1);
                    uint cx_so_19F_5 = c.V0; // addu $v0, $v0, $v1
                    uint cx_so_19F_5b = c.V1;
                    c.V0 = cx_so_19F_5 + cx_so_19F_5b;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cx_so_19F_5, cx_so_19F_5b);
                    store.WriteU32(c.S0 + 116u, c.V0); // sw $v0, 116($s0)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
                    c.V0 = store.ReadU32(c.S1 + 116u); // lw $v0, 116($s1)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
                    uint lcl_so_1A1_5 = c.SP; // addiu $a2, $sp, 136
                    c.A2 = c.SP + 136u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)136, c.A2, lcl_so_1A1_5);
                    uint cx_al_1A2_5 = c.V0; // addiu $v0, $v0, 32
                    c.V0 = cx_al_1A2_5 + 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 32, c.V0, cx_al_1A2_5);
                    store.WriteU32(c.S1 + 116u, c.V0); // sw $v0, 116($s1)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                    // func_80028638 gets words 0 and 1 in a0 and a1 and the addresses sp+136 and
                    // sp+140 in a2 and a3, the two locations read back right after it returns.
                    c.A0 = store.ReadU32(c.S3 + 116u); // lw $a0, 116($s3)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 116u, c.A0);
                    c.A1 = store.ReadU32(c.S0 + 116u); // lw $a1, 116($s0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 116u, c.A1);
                    uint lcl_so_1A6_5 = c.SP; // addiu $a3, $sp, 140
                    c.A3 = c.SP + 140u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)140, c.A3, lcl_so_1A6_5);
                    c.RA = 2148545984u; // 0x801035C0
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    uint lcl_so_1AB_5 = c.SP; // addiu $a0, $sp, 16
                    // The second draw reuses the record at sp+16 with a2 = 8 and a1 reloaded from
                    // sp+184, since a1 held word 1 for the call above.
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, lcl_so_1AB_5);
                    c.A2 = 8u; // li $a2, 8
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.V0 = 96u; // li $v0, 96
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A1 = store.ReadU32(c.SP + 184u); // lw $a1, 184($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 184u, c.A1);
                    uint cx_so_1AE_5 = c.FP; // addu $s4, $fp, $s7
                    uint cx_so_1AE_5b = c.S7;
                    c.S4 = cx_so_1AE_5 + cx_so_1AE_5b;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(20, 30, 23, c.S4, cx_so_1AE_5, cx_so_1AE_5b);
                    // Byte 30 becomes 96 and halfwords 24 and 26 both become 16 on every pass,
                    // replacing the values the first draw used.
                    store.WriteU8(c.SP + 30u, (byte)c.V0); // sb $v0, 30($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                    c.V1 = store.ReadU32(c.S4 + 116u); // lw $v1, 116($s4)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 116u, c.V1);
                    c.V0 = 16u; // li $v0, 16
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    store.WriteU16(c.SP + 24u, (ushort)c.V0); // sh $v0, 24($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                    store.WriteU16(c.SP + 26u, (ushort)c.V0); // sh $v0, 26($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                    c.V0 = store.ReadU16(c.SP + 136u); // lh $v0, 136($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 136u, c.V0);
                    c.A3 = store.ReadU16(c.SP + 140u); // lh $a3, 140($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 140u, c.A3);
                    // Byte 31 = word 3 * 8 + 32, keeping the low 8 bits: word 3 of 0 gives 32 and
                    // of 1 gives 40.
                    uint cx_al_1BF_5 = c.V1; // sll $v1, $v1, 3
                    c.V1 = cx_al_1BF_5 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, cx_al_1BF_5);
                    uint cx_al_1C0_5 = c.V1; // addiu $v1, $v1, 32
                    c.V1 = cx_al_1C0_5 + 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 32, c.V1, cx_al_1C0_5);
                    store.WriteU8(c.SP + 31u, (byte)c.V1); // sb $v1, 31($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V1);
                    // Halfwords 20 and 22 take the low 16 bits of the values at sp+136 and sp+140.
                    store.WriteU16(c.SP + 20u, (ushort)c.V0); // sh $v0, 20($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    store.WriteU16(c.SP + 22u, (ushort)c.A3); // sh $a3, 22($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 22u, c.A3);
                    c.RA = 2148546056u; // 0x80103608
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    // The full word at sp+140 is compared signed: below 225 the entry is kept as
                    // is, 225 or more reseeds it, so 224 keeps and 230 reseeds.
                    c.V0 = store.ReadU32(c.SP + 140u); // lw $v0, 140($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 140u, c.V0);
                    uint cx_so_1CF_5 = c.V0; // slti $v0, $v0, 225
                    c.V0 = (int)cx_so_1CF_5 < (int)225 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)225, c.V0, cx_so_1CF_5);
                    if (c.V0 == 0) {
                        c.RA = 2148546084u; // 0x80103624
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        // The first func_80014754 result, called r here, is cut to 0..63 and stays
                        // in v0 until the subtraction below.
                        uint cx_al_1D5_6 = c.V0; // andi $v0, $v0, 63
                        c.V0 = cx_al_1D5_6 & 63u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)63, c.V0, cx_al_1D5_6);
                        // Word 0 = word at fp+88 + ((bit 2 of the halfword h at fp+84) + r) * 256;
                        // with h = 300 and r = 10 that adds (1 + 10) * 256 = 2816.
                        c.V1 = store.ReadU16(c.FP + 84u); // lhu $v1, 84($fp)
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.FP + 84u, c.V1);
                        c.A0 = store.ReadU32(c.FP + 88u); // lw $a0, 88($fp)
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 88u, c.A0);
                        uint cx_al_1D8_6 = c.V1; // srl $v1, $v1, 2
                        c.V1 = cx_al_1D8_6 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, cx_al_1D8_6);
                        uint cx_al_1D9_6 = c.V1; // andi $v1, $v1, 1
                        c.V1 = cx_al_1D9_6 & 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)1, c.V1, cx_al_1D9_6);
                        uint cx_al_1DA_6 = c.V1; // addu $v1, $v1, $v0
                        uint cx_al_1DA_6b = c.V0;
                        c.V1 = cx_al_1DA_6 + cx_al_1DA_6b;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, cx_al_1DA_6, cx_al_1DA_6b);
                        uint cx_al_1DB_6 = c.V1; // sll $v1, $v1, 8
                        c.V1 = cx_al_1DB_6 << 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, cx_al_1DB_6);
                        uint cx_so_1DC_6 = c.A0; // addu $a0, $a0, $v1
                        uint cx_so_1DC_6b = c.V1;
                        c.A0 = cx_so_1DC_6 + cx_so_1DC_6b;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, cx_so_1DC_6, cx_so_1DC_6b);
                        store.WriteU32(c.S3 + 116u, c.A0); // sw $a0, 116($s3)
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S3 + 116u, c.A0);
                        c.A0 = store.ReadU16(c.FP + 84u); // lhu $a0, 84($fp)
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.FP + 84u, c.A0);
                        // The high word of the 64-bit product with 0xAAAAAAAB, shifted right by 1,
                        // is h divided by 3 rounded down: 300 * 2863311531 has high word 200, and
                        // 200 >> 1 = 100.
                        c.V1 = 2863267840u; // 0xAAAA0000
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        uint cx_al_1E3_0 = c.V1; // ori $v1, $v1, 43691
                        c.V1 = cx_al_1E3_0 | 43691u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)43691, c.V1, cx_al_1E3_0);
                        uint cx_so_1E4_0 = c.A0; // multu $a0, $v1
                        uint li_4C2B = c.V1;
                        ulong li_3494 = (ulong)cx_so_1E4_0 * (ulong)li_4C2B;
                        c.LO = (uint)li_3494; c.HI = (uint)(li_3494 >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, cx_so_1E4_0, li_4C2B, false);
                        c.T3 = c.HI; // mfhi $t3
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(11, c.T3, c.HI);
                        uint cx_al_1E5_0 = c.T3; // srl $v1, $t3, 1
                        c.V1 = cx_al_1E5_0 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 11, 1, c.V1, cx_al_1E5_0);
                        uint cx_al_1E6_0 = c.V1; // andi $v1, $v1, 65535
                        c.V1 = cx_al_1E6_0 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, cx_al_1E6_0);
                        // Word 1 = word at fp+92 + (r - (h / 3 - 32)) * 256; continuing the
                        // example, 10 - 68 = -58, so -14848 is added through unsigned wraparound.
                        uint cx_al_1E7_0 = c.V1; // addiu $v1, $v1, -32
                        c.V1 = cx_al_1E7_0 - 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -32, c.V1, cx_al_1E7_0);
                        uint cx_so_1E8_6 = c.V0; // subu $v0, $v0, $v1
                        uint cx_so_1E8_6b = c.V1;
                        c.V0 = cx_so_1E8_6 - cx_so_1E8_6b;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, cx_so_1E8_6, cx_so_1E8_6b);
                        c.V1 = store.ReadU32(c.FP + 92u); // lw $v1, 92($fp)
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 92u, c.V1);
                        uint cx_al_1EA_6 = c.V0; // sll $v0, $v0, 8
                        c.V0 = cx_al_1EA_6 << 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, cx_al_1EA_6);
                        uint cx_so_1EB_6 = c.V1; // addu $v1, $v1, $v0
                        uint cx_so_1EB_6b = c.V0;
                        c.V1 = cx_so_1EB_6 + cx_so_1EB_6b;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, cx_so_1EB_6, cx_so_1EB_6b);
                        // Word 2 is reset to -1 with all bits set, and word 3 takes bit 0 of a
                        // second func_80014754 result, so it is always 0 or 1.
                        c.V0 = uint.MaxValue; // li $v0, -1
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        store.WriteU32(c.S0 + 116u, c.V1); // sw $v1, 116($s0)
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 116u, c.V1);
                        store.WriteU32(c.S1 + 116u, c.V0); // sw $v0, 116($s1)
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                        c.RA = 2148546184u; // 0x80103688
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        uint cx_al_1F2_5 = c.V0; // andi $v0, $v0, 1
                        c.V0 = cx_al_1F2_5 & 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, cx_al_1F2_5);
                        store.WriteU32(c.S4 + 116u, c.V0); // sw $v0, 116($s4)
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 116u, c.V0);
                    }
                    // Every pointer steps 16 bytes to the next entry; s2 ends the loop after four
                    // passes, at the values 0, 1, 2 and 3.
                    uint cx_al_1F4_14 = c.S7; // addiu $s7, $s7, 16
                    c.S7 = cx_al_1F4_14 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)16, c.S7, cx_al_1F4_14);
                    uint cx_so_1F5_14 = c.S3; // addiu $s3, $s3, 16
                    c.S3 = cx_so_1F5_14 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)16, c.S3, cx_so_1F5_14);
                    uint cx_al_1F6_14 = c.S6; // addiu $s6, $s6, 16
                    c.S6 = cx_al_1F6_14 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, (short)16, c.S6, cx_al_1F6_14);
                    uint cx_al_1F7_14 = c.S2; // addiu $s2, $s2, 1
                    c.S2 = cx_al_1F7_14 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, cx_al_1F7_14);
                    uint cx_so_1F8_14 = c.S2; // slti $v0, $s2, 4
                    c.V0 = (int)cx_so_1F8_14 < (int)4 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 4, c.V0, cx_so_1F8_14);
                    // s5 is advanced in both branches, so its increment runs whether the loop
                    // continues or exits.
                    if (c.V0 != 0) {
                        uint cx_al_1F9_14 = c.S5; // addiu $s5, $s5, 16
                        c.S5 = cx_al_1F9_14 + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)16, c.S5, cx_al_1F9_14);
                        continue;
                    }
                    else {
                        uint cx_al_1F9_14 = c.S5; // addiu $s5, $s5, 16
                        c.S5 = cx_al_1F9_14 + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)16, c.S5, cx_al_1F9_14);
                        break;
                    }
                }
            }
            // Restores ra, fp and s0 to s7 from sp+144 to sp+180 and releases the 184-byte frame,
            // after which the word at sp+184 read above sits at the new SP.
            c.RA = store.ReadU32(c.SP + 180u); // lw $ra, 180($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 180u, c.RA);
            c.FP = store.ReadU32(c.SP + 176u); // lw $fp, 176($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 176u, c.FP);
            c.S7 = store.ReadU32(c.SP + 172u); // lw $s7, 172($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 172u, c.S7);
            c.S6 = store.ReadU32(c.SP + 168u); // lw $s6, 168($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 168u, c.S6);
            c.S5 = store.ReadU32(c.SP + 164u); // lw $s5, 164($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 164u, c.S5);
            c.S4 = store.ReadU32(c.SP + 160u); // lw $s4, 160($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 160u, c.S4);
            c.S3 = store.ReadU32(c.SP + 156u); // lw $s3, 156($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 156u, c.S3);
            c.S2 = store.ReadU32(c.SP + 152u); // lw $s2, 152($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 152u, c.S2);
            c.S1 = store.ReadU32(c.SP + 148u); // lw $s1, 148($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 148u, c.S1);
            c.S0 = store.ReadU32(c.SP + 144u); // lw $s0, 144($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 144u, c.S0);
            uint cx_al_1FD_1 = c.SP; // addiu $sp, $sp, 184
            c.SP = cx_al_1FD_1 + 184u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)184, c.SP, cx_al_1FD_1);
        }
    }
}
