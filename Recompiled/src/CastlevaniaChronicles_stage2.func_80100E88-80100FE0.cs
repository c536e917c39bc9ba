/*
 * Two entry points into one stage routine that runs on the emulated CPU context.
 * func_80100E88_stage2 compares a word read from a fixed RAM address with the caller's V1 after V1
 * is ORed with 0x4FFF. Only when V1 is not smaller does it set arguments, write halfword fields
 * relative to S1, call func_8004E480 and then GsSortFastBg. Both paths end by reloading RA and
 * S0–S4 from the stack and popping 40 bytes, and func_80100FE0_stage2 is that epilogue alone.
 * Neither method builds a frame, so SP must already point at one holding those saved registers,
 * and each register write is also sent to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100E88_stage2(CpuContext __ctxt, IMemory __mem) {
        PSMemory ram = (PSMemory)__mem;

        // lui       $v0, 0x8006
        __ctxt.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, __ctxt.V0);

        // lw        $v0, -0x57F8($v0)
        uint address = __ctxt.V0 - 22520u;
        __ctxt.V0 = ram.ReadU32(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, __ctxt.V0);

        // ori       $v1, $v1, 0x4FFF
        uint __ctxt_dz0 = __ctxt.V1;
        // V1 comes from the caller, and the OR sets its low bits before the compare, so V1 =
        // 0x10000 becomes 0x14FFF.
        __ctxt.V1 = (__ctxt.V1 | 20479u);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)20479, __ctxt.V1, __ctxt_dz0);

        // slt       $v1, $v1, $v0
        uint __ctxt_dz1 = __ctxt.V1;
        // This is a signed compare: if V1 is below the loaded word, V1 becomes 1 and everything
        // except the epilogue is skipped.
        __ctxt.V1 = (((int)__ctxt.V1 < (int)__ctxt.V0) ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, __ctxt.V1, __ctxt_dz1, __ctxt.V0);

        // bnez      $v1, epilogue
        if (__ctxt.V1 != 0) {
            // ori       $v0, $zero, 0x8000
            __ctxt.V0 = 32768u;
            // V0 = 0x8000 is set on both paths because this instruction sits in the branch delay
            // slot and runs whether or not the branch is taken.
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)32768, __ctxt.V0, 0u);
        } else {
            // ori       $v0, $zero, 0x8000
            __ctxt.V0 = 32768u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)32768, __ctxt.V0, 0u);

            // lh        $v1, -0x6DB8($s2)
            __ctxt.V1 = (uint)(short)(short)ram.ReadU16((__ctxt.S2 - 28088u));
            // The sign of the halfword at S2 - 0x6DB8 picks the branch; both branches add 0x8000
            // to S1, because that add is again a delay-slot instruction.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (__ctxt.S2 - 28088u), __ctxt.V1);

            // bgez      $v1
            if ((int)__ctxt.V1 >= 0) {
                // addu      $s1, $s1, $v0
                uint __ctxt_dz2 = __ctxt.S1;
                // After this add, the stores at S1 + 0x74, 0x76 and 0x40A8 are relative to the
                // moved base.
                __ctxt.S1 = (uint)(__ctxt.S1 + __ctxt.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, __ctxt.S1, __ctxt_dz2, __ctxt.V0);
            } else {
                // addu      $s1, $s1, $v0
                uint __ctxt_dz2 = __ctxt.S1;
                __ctxt.S1 = (uint)(__ctxt.S1 + __ctxt.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, __ctxt.S1, __ctxt_dz2, __ctxt.V0);

                // addiu     $v1, $v1, 3
                __ctxt.V1 = (uint)(__ctxt.V1 + 3u);
                // For a negative halfword, adding 3 before the shift right by 2 makes the division
                // by 4 round toward zero: -5 + 3 = -2 and -2 >> 2 = -1, whereas -5 >> 2 alone
                // gives -2.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)3, __ctxt.V1, ((__ctxt.V1) - (3u)));
            }

            // lui       $s0, 0x8011
            __ctxt.S0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, __ctxt.S0);

            // addiu     $s0, $s0, 0x6AD0
            __ctxt.S0 = (uint)((__ctxt.S0 + 27312u) & 0xffffffff);
            // S0 becomes 0x80116AD0 and is held in a saved register, so it is still there after
            // the call for the second argument S0 + 0x4034.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)27312, __ctxt.S0, ((__ctxt.S0) - (27312u)));

            // move      $a0, $s0
            __ctxt.A0 = __ctxt.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, __ctxt.A0);

            // move      $a1, $s3
            __ctxt.A1 = (uint)((__ctxt.S3 + 0) & 0xffffffff);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, __ctxt.A1);

            // addiu     $a2, $zero, 0x13
            __ctxt.A2 = (uint)((0 + 19u) & 0xffffffff);
            // A0–A3 pass the S0 base, S3, 19 and 24 to func_8004E480.
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, __ctxt.A2);

            // addiu     $a3, $zero, 0x18
            __ctxt.A3 = 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, __ctxt.A3);

            // sra       $v0, $v1, 2
            { uint __ctxt_dz3 = __ctxt.V1; __ctxt.V0 = (uint)(((int)__ctxt.V1) >> (2 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, __ctxt.V0, __ctxt_dz3); }

            // sh        $v0, 0x74($s1)
            ram.WriteU16((__ctxt.S1 + 116u), (ushort)__ctxt.V0);
            // The quarter of the halfword is stored at S1 + 0x74 and the constant 32 at S1 + 0x76,
            // each cut to 16 bits.
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (__ctxt.S1 + 116u), __ctxt.V0);

            // addiu     $v0, $zero, 0x20
            __ctxt.V0 = (uint)((0 + 32u) & 0xffffffff);
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, __ctxt.V0);

            // sh        $v0, 0x76($s1)
            ram.WriteU16((__ctxt.S1 + 118u), (ushort)__ctxt.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (__ctxt.S1 + 118u), __ctxt.V0);

            // la        $ra, return address
            __ctxt.RA = 2148536032u;
            // RA gets the return address this call would leave on hardware, while the callee
            // itself runs as a direct C# call.
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, __ctxt.RA);

            // jal       func_8004E480
            CastlevaniaChronicles_main.func_8004E480(__ctxt, ram);

            // lh        $v1, -0x6DB8($s2)
            __ctxt.V1 = (uint)ram.ReadU16((__ctxt.S2 - 28088u));
            // The halfword is reloaded without sign extension, and the shift left and the
            // arithmetic shift right by 16 then sign-extend it into V0. V1 is left holding the
            // value in its top 16 bits.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (__ctxt.S2 - 28088u), __ctxt.V1);

            // sll       $v1, $v1, 16
            { uint __ctxt_dz4 = __ctxt.V1; __ctxt.V1 = (uint)((__ctxt.V1 << (16 & 31)));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, __ctxt.V1, __ctxt_dz4); }

            // sra       $v0, $v1, 16
            { __ctxt.V0 = (uint)(((int)__ctxt.V1) >> (16 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, __ctxt.V0, __ctxt.V1); }

            // mult      $v0, $s4
            { int __ctxt_div = ((int)__ctxt.V0); long __ctxt_mult = ((long)__ctxt_div) * ((long)(int)(__ctxt.S4)); __ctxt.LO = ((uint)(__ctxt_mult >> 0)); __ctxt.HI = ((uint)(__ctxt_mult >> 32));
            // This forms the signed 64-bit product of the halfword and S4 and splits it into LO
            // and HI; only HI is read afterwards.
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 20, __ctxt.HI, __ctxt.LO, __ctxt.V0, __ctxt.S4, true); }

            // A0 = S0 + 0x4034, A1 = S3 and A2 = 31 are the arguments for GsSortFastBg, and A2 is
            // also the shift count used just below.
            __ctxt.A0=(uint)((__ctxt.S0 + 16436) & 0xffffffff);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4,16, 16436, __ctxt.A0, __ctxt.S0);

            __ctxt.A1=(uint)((__ctxt.S3 + 0) & 0xffffffff);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5,19, __ctxt.A1);

            __ctxt.A2=(uint)((0 + 31) & 0xffffffff);
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, __ctxt.A2);

            {uint dzi=__ctxt.A2;
            uint dzj=__ctxt.V1;
            // Shifting V1 right by 31 gives a sign mask: 0xFFFFFFFF for a negative halfword and 0
            // otherwise.
            __ctxt.V1 = (uint)( ((int)dzj) >> ((int)dzi & 31) );
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3,3,((int)dzi & 31), __ctxt.V1,dzj);}

            __ctxt.T1=__ctxt.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9,__ctxt.T1,__ctxt.HI);

            {uint dzk=__ctxt.T1;
            __ctxt.V0 = (uint)( ((int)dzk) >> (1 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2,9, 1, __ctxt.V0, dzk);}

            {uint dzl=__ctxt.V0; uint dzm=__ctxt.V1;
            // HI >> 1 minus the sign mask adds one only for a negative halfword. For example, HI =
            // -3 gives -2 - (-1) = -1, while HI = 3 gives 1 - 0 = 1.
            __ctxt.V0=(uint)((dzl - dzm) & 0xffffffff);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2,2,3, __ctxt.V0, dzl, dzm);}

            // The 16-bit result is written to S1 + 0x40A8 before GsSortFastBg is called.
            ram.WriteU16((__ctxt.S1 + 16552u), (ushort)__ctxt.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (__ctxt.S1 + 16552u), __ctxt.V0);

            __ctxt.RA = 2148536292u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, __ctxt.RA);

            CastlevaniaChronicles_main.GsSortFastBg(__ctxt, ram);
        }

        // Both branches reach this epilogue, which restores RA and S4 down to S0 from SP+36 down
        // to SP+16 and then releases the 40-byte frame.
        __ctxt.RA=ram.ReadU32( __ctxt.SP+36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31,__ctxt.SP+36u, __ctxt.RA);

        __ctxt.S4=ram.ReadU32( __ctxt.SP+32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20,__ctxt.SP+32u, __ctxt.S4);

        __ctxt.S3=ram.ReadU32( __ctxt.SP+28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19,__ctxt.SP+28u, __ctxt.S3);

        __ctxt.S2=ram.ReadU32( __ctxt.SP+24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18,__ctxt.SP+24u, __ctxt.S2);

        __ctxt.S1=ram.ReadU32( __ctxt.SP+20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17,__ctxt.SP+20u, __ctxt.S1);

        __ctxt.S0=ram.ReadU32( __ctxt.SP+16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16,__ctxt.SP+16u, __ctxt.S0);

        {uint dzn=__ctxt.SP;
        __ctxt.SP=(uint)((__ctxt.SP + 40u) & 0xffffffff);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29, 40, __ctxt.SP, dzn);}
    }
    
    /// <summary>
    /// This is the same epilogue as a separate entry: it reloads RA and S0–S4 from SP+16 to SP+36
    /// and adds 40 to SP, leaving V0, V1 and the argument registers unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100FE0_stage2 (CpuContext __ctxt, IMemory __mem) {
        PSMemory ram = (PSMemory)__mem;
        
        __ctxt.RA = ram.ReadU32(__ctxt.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, __ctxt.SP + 36u, __ctxt.RA);
        
        __ctxt.S4 = ram.ReadU32(__ctxt.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, __ctxt.SP + 32u, __ctxt.S4);
        
        __ctxt.S3 = ram.ReadU32(__ctxt.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, __ctxt.SP + 28u, __ctxt.S3);

        __ctxt.S2 = ram.ReadU32(__ctxt.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, __ctxt.SP + 24u, __ctxt.S2);

        __ctxt.S1 = ram.ReadU32(__ctxt.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, __ctxt.SP + 20u, __ctxt.S1);

        __ctxt.S0 = ram.ReadU32(__ctxt.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, __ctxt.SP + 16u, __ctxt.S0);

        {uint dzn = __ctxt.SP;
        __ctxt.SP = (uint)((__ctxt.SP + 40u) & 0xffffffff);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, __ctxt.SP, dzn);}
    }
}
