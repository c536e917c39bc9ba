using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// Looks up the object passed in A1; if the lookup returns -1, nothing is drawn. Otherwise it
    /// fills one GsSPRITE on the stack at sp+0x10 and submits it 7 times (object byte 0x9 zero) or
    /// 5 times (nonzero). The ordering table passed in A0 is kept in S4. Saved registers live at
    /// 0x40..0x54 of the 0x58-byte frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80102BFC(CpuContext c, IMemory m)
    {
        // The cast throws if m is any IMemory other than PSMemory.
        var mem = (PSMemory)m;
        var _origSp_80102BFC = c.SP;
        c.SP -= 0x58u;
        // Each tracking call mirrors the step just before it and takes the pre-update value
        // (_origSp here). Keep it directly after that step, with the old value captured first.
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29,29,-0x58,(uint)(c.SP),_origSp_80102BFC);

        // sw s4, 0x50(sp)
        mem.WriteU32((uint)(c.SP + 0x50u), c.S4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(20,(uint)(c.SP+0x50L),c.S4);
        // or s4, a0, 0x0
        c.S4 = c.A0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(20,4,c.S4);
        // sw s0, 0x40(sp)
        mem.WriteU32((uint)(c.SP + 0x40u), c.S0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16,(uint)(c.SP+0x40L),c.S0);
        // or s0, a1, 0x0
        c.S0 = c.A1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(16,5,c.S0);
        // or a0, s0, 0x0
        c.A0 = c.S0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4,16,c.A0);
        // sw ra, 0x54(sp)
        mem.WriteU32((uint)(c.SP + 0x54u), c.RA);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31,(uint)(c.SP+0x54L),c.RA);
        // sw s3, 0x4C(sp)
        mem.WriteU32((uint)(c.SP + 0x4Cu), c.S3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(19,(uint)(c.SP+0x4CL),c.S3);
        // sw s2, 0x48(sp)
        mem.WriteU32((uint)(c.SP + 0x48u), c.S2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(18,(uint)(c.SP+0x48L),c.S2);
        // sw s1, 0x44(sp)
        mem.WriteU32((uint)(c.SP + 0x44u), c.S1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17,(uint)(c.SP+0x44L),c.S1);
        // jal 0x80027134
        c.RA = 0x80102C28u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31,c.RA);
        // A0 now holds the caller's A1, so the lookup sees the object pointer.
        CastlevaniaChronicles_main.func_80027134(c, m);
        // addiu v1, zero, -0x1
        c.V1 = 0xFFFFFFFFu;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3,c.V1);
        // beq v0, v1
        if (c.V0 == c.V1) {
            // addiu v1, zero, 0x40
            c.V1 = 0x40u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3,c.V1);
        } else {
            // addiu v1, zero, 0x40
            c.V1 = 0x40u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3,c.V1);
            // addiu v0, zero, 0x19
            c.V0 = 0x19u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2,c.V0);
            // sh v0, 0x1C(sp)
            mem.WriteU16((uint)(c.SP + 0x1Cu), (ushort)c.V0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2,(uint)(c.SP+0x1CL),c.V0);
            // addiu v0, zero, 0x70
            c.V0 = 0x70u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2,c.V0);
            // sb v0, 0x1E(sp)
            mem.WriteU8((uint)(c.SP + 0x1Eu), (byte)c.V0);
            // Byte stores drop tracking for that address rather than recording a value.
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP+0x1E,c.V0);
            // addiu v0, zero, 0x30
            c.V0 = 0x30u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2,c.V0);
            // sh v0, 0x20(sp)
            mem.WriteU16((uint)(c.SP + 0x20u), (ushort)c.V0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2,(uint)(c.SP+0x20L),c.V0);
            // addiu v0, zero, 0x1E4
            c.V0 = 0x1E4u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2,c.V0);
            // sh v0, 0x22(sp)
            mem.WriteU16((uint)(c.SP + 0x22u), (ushort)c.V0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2,(uint)(c.SP+0x22L),c.V0);
            // addiu v0, zero, 0x1000
            c.V0 = 0x1000u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2,c.V0);
            // sw v1, 0x10(sp)
            mem.WriteU32((uint)(c.SP + 0x10u), c.V1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3,(uint)(c.SP+0x10L),c.V1);
            // sb v1, 0x1F(sp)
            mem.WriteU8((uint)(c.SP + 0x1Fu), (byte)c.V1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP+0x1F,c.V1);
            // sh v0, 0x2E(sp)
            mem.WriteU16((uint)(c.SP + 0x2Eu), (ushort)c.V0);
            // 0x1000 is 1.0 in 4.12 fixed point, so the sprite is unscaled on both axes.
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2,(uint)(c.SP+0x2EL),c.V0);
            // sh v0, 0x2C(sp)
            mem.WriteU16((uint)(c.SP + 0x2Cu), (ushort)c.V0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2,(uint)(c.SP+0x2CL),c.V0);
            // lh v0, 0x70(s0)
            c.V0 = (uint)(short)(mem.ReadU16((uint)(c.S0 + 0x70u)));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(2,(uint)(c.S0+0x70L),c.V0);
            // addiu a2, sp, 0x38
            var _origSp_80102BFC_10 = c.SP;
            c.A2 = c.SP + 0x38u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(6,29,(short)0x38,(uint)(c.A2),_origSp_80102BFC_10);
            // sll v0, v0, 7
            var _origV0_80102C6C = c.V0;
            // Rotation is the object's signed halfword times 128. For example, 3 gives 384 and -2
            // gives 0xFFFFFF00 (-256).
            c.V0 = c.V0 << (int)((0x7u) & 31);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2,2,0x7,(uint)(c.V0),_origV0_80102C6C);
            // sw v0, 0x30(sp)
            mem.WriteU32((uint)(c.SP + 0x30u), c.V0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2,(uint)(c.SP+0x30L),c.V0);
            // lw a0, 0x58(s0)
            c.A0 = mem.ReadU32((uint)(c.S0 + 0x58u));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4,(uint)(c.S0+0x58L),c.A0);
            // lw a1, 0x5C(s0)
            c.A1 = mem.ReadU32((uint)(c.S0 + 0x5Cu));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(5,(uint)(c.S0+0x5CL),c.A1);
            // addiu a3, sp, 0x3C
            var _origSp_80102BFC_18 = c.SP;
            c.A3 = c.SP + 0x3Cu;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(7,29,(short)0x3C,(uint)(c.A3),_origSp_80102BFC_18);
            // jal 0x80028638
            c.RA = 0x80102C88u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31,c.RA);
            // The loops take the sprite's x from sp+0x38 and y from sp+0x3C, the two slots handed
            // to this call in A2 and A3.
            CastlevaniaChronicles_main.func_80028638(c, m);
            // lbu v0, 0x9(s0)
            c.V0 = mem.ReadU8((uint)(c.S0 + 0x9u));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
            // beqz v0
            if (c.V0 == 0u) {
                // addiu s0, zero, 0x0
                c.S0 = 0u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(16,0,c.S0);
                // addiu s3, zero, 0x8
                c.S3 = 8u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(19,c.S3);
                // addiu s2, zero, 0x10
                c.S2 = 16u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(18,c.S2);
                // addiu s1, zero, 0x38
                c.S1 = 56u;
                // The rotation/scale origin x starts at 56 and drops 16 per strip: 56, 40, 24, 8,
                // -8, -24, -40. Each strip is 16 wide, so the seven strips span x-56 to x+56,
                // centred on (x,y). They all pivot on that one point, so they stay joined when
                // rotated.
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(17,c.S1);
                // addiu a0, sp, 0x10
                var _origSp_80102BFC_28 = c.SP;
                c.A0 = c.SP + 0x10u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4,29,(short)0x10,(uint)(c.A0),_origSp_80102BFC_28);
                while (true) {
                    // Polls once per iteration so pending interrupts are serviced while the loop
                    // runs.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // or a1, s4, 0x0
                    c.A1 = c.S4;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5,20,c.A1);
                    // addiu a2, zero, 0xF
                    c.A2 = 15u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(6,c.A2);
                    // sh s1, 0x28(sp)
                    mem.WriteU16((uint)(c.SP + 0x28u), (ushort)c.S1);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(17,(uint)(c.SP+0x28L),c.S1);
                    // addiu s1, s1, -0x10
                    var _origS1_80102D0C = c.S1;
                    c.S1 += 0xFFFFFFF0u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(17,17,-0x10,(uint)(c.S1),_origS1_80102D0C);
                    // lh v0, 0x38(sp)
                    c.V0 = mem.ReadU16((uint)(c.SP + 0x38u));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(2,(uint)(c.SP+0x38L),c.V0);
                    // lh v1, 0x3C(sp)
                    c.V1 = mem.ReadU16((uint)(c.SP + 0x3Cu));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(3,(uint)(c.SP+0x3CL),c.V1);
                    // addiu s0, s0, 0x1
                    var _origS0_80102D28 = c.S0;
                    c.S0 += 0x1u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(16,16,0x1,(uint)(c.S0),_origS0_80102D28);
                    // sh s3, 0x2A(sp)
                    mem.WriteU16((uint)(c.SP + 0x2Au), (ushort)c.S3);
                    // The origin y is 8, half the 16-pixel height, which centres each strip
                    // vertically on y.
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(19,(uint)(c.SP+0x2AL),c.S3);
                    // sh s2, 0x18(sp)
                    mem.WriteU16((uint)(c.SP + 0x18u), (ushort)c.S2);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(18,(uint)(c.SP+0x18L),c.S2);
                    // sh s2, 0x1A(sp)
                    mem.WriteU16((uint)(c.SP + 0x1Au), (ushort)c.S2);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(18,(uint)(c.SP+0x1AL),c.S2);
                    // sh v0, 0x14(sp)
                    mem.WriteU16((uint)(c.SP + 0x14u), (ushort)c.V0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2,(uint)(c.SP+0x14L),c.V0);
                    // sh v1, 0x16(sp)
                    mem.WriteU16((uint)(c.SP + 0x16u), (ushort)c.V1);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(3,(uint)(c.SP+0x16L),c.V1);
                    // jal GsSortSprite
                    c.RA = 0x80102D34u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31,c.RA);
                    // The same stack sprite is reused. Only the origin x changes between calls, so
                    // every other field must already be set before the first iteration.
                    CastlevaniaChronicles_main.GsSortSprite(c, m);
                    // slti v0, s0, 0x7
                    c.V0 = ((int)c.S0 < (0x7u) ? 1u : 0u);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2,16,(short)0x7,(uint)(c.V0),c.S0);
                    // bnez v0
                    if (c.V0 == 0u) {
                        break;
                    }
                    // addiu a0, sp, 0x10
                    var _origSp_80102BFC_31 = c.SP;
                    // This is the bnez delay slot: A0 is set both when looping and when leaving.
                    // The copy after the loop covers the exit path.
                    c.A0 = c.SP + 0x10u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4,29,(short)0x10,(uint)(c.A0),_origSp_80102BFC_31);
                }
                // addiu a0, sp, 0x10
                var _origSp_80102BFC_32 = c.SP;
                c.A0 = c.SP + 0x10u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4,29,(short)0x10,(uint)(c.A0),_origSp_80102BFC_32);
            } else {
                // addiu s0, zero, 0x0
                c.S0 = 0u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(16,0,c.S0);
                // addiu s3, zero, 0x8
                c.S3 = 8u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(19,c.S3);
                // addiu s2, zero, 0x10
                c.S2 = 16u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(18,c.S2);
                // addiu s1, zero, 0x28
                c.S1 = 40u;
                // The five-strip origins are 40, 24, 8, -8, -24, which span x-40 to x+40.
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(17,c.S1);
                // addiu a0, sp, 0x10
                var _origSp_80102BFC_20 = c.SP;
                c.A0 = c.SP + 0x10u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4,29,(short)0x10,(uint)(c.A0),_origSp_80102BFC_20);
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // or a1, s4, 0x0
                    c.A1 = c.S4;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5,20,c.A1);
                    // addiu a2, zero, 0xF
                    c.A2 = 15u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(6,c.A2);
                    // sh s1, 0x28(sp)
                    mem.WriteU16((uint)(c.SP + 0x28u), (ushort)c.S1);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(17,(uint)(c.SP+0x28L),c.S1);
                    // addiu s1, s1, -0x10
                    var _origS1_80102DB8 = c.S1;
                    c.S1 += 0xFFFFFFF0u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(17,17,-0x10,(uint)(c.S1),_origS1_80102DB8);
                    // lh v0, 0x38(sp)
                    c.V0 = mem.ReadU16((uint)(c.SP + 0x38u));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(2,(uint)(c.SP+0x38L),c.V0);
                    // lh v1, 0x3C(sp)
                    c.V1 = mem.ReadU16((uint)(c.SP + 0x3Cu));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(3,(uint)(c.SP+0x3CL),c.V1);
                    // addiu s0, s0, 0x1
                    var _origS0_80102DD4 = c.S0;
                    c.S0 += 0x1u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(16,16,0x1,(uint)(c.S0),_origS0_80102DD4);
                    // sh s3, 0x2A(sp)
                    mem.WriteU16((uint)(c.SP + 0x2Au), (ushort)c.S3);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(19,(uint)(c.SP+0x2AL),c.S3);
                    // sh s2, 0x18(sp)
                    mem.WriteU16((uint)(c.SP + 0x18u), (ushort)c.S2);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(18,(uint)(c.SP+0x18L),c.S2);
                    // sh s2, 0x1A(sp)
                    mem.WriteU16((uint)(c.SP + 0x1Au), (ushort)c.S2);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(18,(uint)(c.SP+0x1AL),c.S2);
                    // sh v0, 0x14(sp)
                    mem.WriteU16((uint)(c.SP + 0x14u), (ushort)c.V0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2,(uint)(c.SP+0x14L),c.V0);
                    // sh v1, 0x16(sp)
                    mem.WriteU16((uint)(c.SP + 0x16u), (ushort)c.V1);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(3,(uint)(c.SP+0x16L),c.V1);
                    // jal GsSortSprite
                    c.RA = 0x80102CDCu;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31,c.RA);
                    CastlevaniaChronicles_main.GsSortSprite(c, m);
                    // slti v0, s0, 0x5
                    c.V0 = ((int)c.S0 < (0x5u) ? 1u : 0u);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2,16,(short)0x5,(uint)(c.V0),c.S0);
                    // bnez v0
                    if (c.V0 == 0u) {
                        break;
                    }
                    // addiu a0, sp, 0x10
                    var _origSp_80102BFC_39 = c.SP;
                    c.A0 = c.SP + 0x10u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4,29,(short)0x10,(uint)(c.A0),_origSp_80102BFC_39);
                }
                // addiu a0, sp, 0x10
                var _origSp_80102BFC_40 = c.SP;
                c.A0 = c.SP + 0x10u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4,29,(short)0x10,(uint)(c.A0),_origSp_80102BFC_40);
            }
        }
        // lw ra, 0x54(sp)
        c.RA = mem.ReadU32((uint)(c.SP + 0x54u));
        // Restores in the reverse of the save layout. S4 and S0 get back the caller's values,
        // which this routine overwrote with A0 and A1.
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31,(uint)(c.SP+0x54L),c.RA);
        // lw s4, 0x50(sp)
        c.S4 = mem.ReadU32((uint)(c.SP + 0x50u));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(20,(uint)(c.SP+0x50L),c.S4);
        // lw s3, 0x4C(sp)
        c.S3 = mem.ReadU32((uint)(c.SP + 0x4Cu));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(19,(uint)(c.SP+0x4CL),c.S3);
        // lw s2, 0x48(sp)
        c.S2 = mem.ReadU32((uint)(c.SP + 0x48u));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(18,(uint)(c.SP+0x48L),c.S2);
        // lw s1, 0x44(sp)
        c.S1 = mem.ReadU32((uint)(c.SP + 0x44u));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17,(uint)(c.SP+0x44L),c.S1);
        // lw s0, 0x40(sp)
        c.S0 = mem.ReadU32((uint)(c.SP + 0x40u));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16,(uint)(c.SP+0x40L),c.S0);
        // jr ra
        var _origSp_80102BFC_41 = c.SP;
        // Must undo exactly the 0x58 taken on entry, or the caller's stack slots shift.
        c.SP += 0x58u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29,29,0x58,(uint)(c.SP),_origSp_80102BFC_41);
    }
}
