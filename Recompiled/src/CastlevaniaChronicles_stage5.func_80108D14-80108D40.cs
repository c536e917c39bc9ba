using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
    public static partial class CastlevaniaChronicles_stage5{
        /// <summary>
        /// When the stage state halfword at A2-0x4c0a is zero and the halfword at 0x80120000-0x4c3e
        /// differs from A3, this resets the state from a two-byte table entry and passes control to
        /// func_8010A6D4. Otherwise it continues through the dispatcher. A2, A3, S1 and T0 must be
        /// set by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108D14(CpuContext c, IMemory m) {
            PSMemory e=(PSMemory)m;
            // lhu          $v0, -0x4c0a($a2)
            c.V0=(uint)e.ReadU16(c.A2-19466);
            // Each PGXP call mirrors the instruction above it so the geometry-correction tracker
            // sees the same values. They run only while CpuTracking is set.
            if(Pgxp.CpuTracking)PgxpCpu.Lh(2,c.A2-19466,c.V0);
            // sll          $a1, $v0, 16
            uint __pgxp_rt=c.V0;
            // The loaded halfword is zero-extended, so after shifting left by 16, A1 is zero
            // exactly when that halfword is zero.
            c.A1=c.V0 << 0x10;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(5,2,0x10,c.A1,__pgxp_rt);
            // bnez         $a1
            // lui          $t1, 0x8012
            c.T1=2148663296;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(9,c.T1);
            if (c.A1 == 0) {
                // lhu          $a0, -0x4c3e($t1)
                c.A0=(uint)e.ReadU16(c.T1-19518);
                if(Pgxp.CpuTracking)PgxpCpu.Lh(4,c.T1-19518,c.A0);
                // beq          $a0, $a3
                if (c.A0 != c.A3) {
                    // lui          $a3, 0x8012
                    c.A3=2148663296;
                    if(Pgxp.CpuTracking)PgxpCpu.Lui(7,c.A3);
                    // lui          $v1, 0x8011
                    c.V1=2148597760;
                    if(Pgxp.CpuTracking)PgxpCpu.Lui(3,c.V1);
                    // addi         $v1, $v1, -0x1ac0
                    uint __pgxp_rs=c.V1;
                    // 0x80110000 minus 0x1ac0 gives 0x8010e540, the table base kept in V1 and
                    // stored at -0x4c44.
                    c.V1=c.V1 - 6848u;
                    if(Pgxp.CpuTracking)PgxpCpu.Addi(3,3,(short)(-6848),c.V1,__pgxp_rs);
                    // lui          $a3, 0x8012
                    c.A3=2148663296;
                    if(Pgxp.CpuTracking)PgxpCpu.Lui(7,c.A3);
                    // lui          $v0, 0x8012
                    c.V0=2148663296;
                    if(Pgxp.CpuTracking)PgxpCpu.Lui(2,c.V0);
                    // sh           $a0, -0x4c3c($v0)
                    e.WriteU16(c.V0-19516,(ushort)c.A0);
                    if(Pgxp.CpuTracking)PgxpCpu.Sh(4,c.V0-19516,c.A0);
                    // sra          $v0, $a1, 31
                    __pgxp_rt=c.A1;
                    // On this path A1 is zero, so sra yields 0 and V0 ends up equal to the table
                    // base V1.
                    c.V0=(uint)((int)c.A1 >> 31);
                    if(Pgxp.CpuTracking)PgxpCpu.Sra(2,5,31,c.V0,__pgxp_rt);
                    // sll          $v0, $v0, 1
                    __pgxp_rt=c.V0;
                    c.V0=c.V0 << 0x1;
                    if(Pgxp.CpuTracking)PgxpCpu.Sll(2,2,1,c.V0,__pgxp_rt);
                    // addu         $v0, $v0, $v1
                    uint __pgxp_rs2=c.V0;
                    uint __pgxp_rt2=c.V1;
                    c.V0=__pgxp_rs2 + __pgxp_rt2;
                    if(Pgxp.CpuTracking)PgxpCpu.Add(2,2,3,c.V0,__pgxp_rs2,__pgxp_rt2);
                    // sw           $v1, -0x4c44($a3)
                    e.WriteU32(c.A3-19524,c.V1);
                    if(Pgxp.CpuTracking)PgxpCpu.Sw(3,c.A3-19524,c.V1);
                    // sh           $zero, -0x4c0a($a2)
                    e.WriteU16(c.A2-19466,(ushort)0);
                    if(Pgxp.CpuTracking)PgxpCpu.Sh(0,c.A2-19466,0);
                    // lbu          $v0, 0($v0)
                    c.V0=(uint)e.ReadU8(c.V0);
                    // A byte load carries no tracked coordinate, so the register's PGXP value is
                    // invalidated instead of updated.
                    if(Pgxp.CpuTracking)PgxpCpu.Invalidate(2);
                    // andi         $v0, $v0, 0x80
                    __pgxp_rs=c.V0;
                    c.V0=c.V0 & 128;
                    if(Pgxp.CpuTracking)PgxpCpu.Andi(2,2,128,c.V0,__pgxp_rs);
                    // beqz         $v0
                    if (c.V0 != 0) {
                        // lbu          $v0, 6($s1)
                        c.V0=(uint)e.ReadU8(c.S1+6);
                        if(Pgxp.CpuTracking)PgxpCpu.Invalidate(2);
                        // sltiu        $v0, $v0, 1
                        __pgxp_rs=c.V0;
                        // sltiu against 1 acts as a logical NOT. 0 becomes 1, and any nonzero
                        // value becomes 0, so the flag byte flips.
                        c.V0=(uint)c.V0 < 1 ? 1u : 0u;
                        if(Pgxp.CpuTracking)PgxpCpu.Sltiu(2,2,1,c.V0,__pgxp_rs);
                        // sb           $v0, 6($s1)
                        e.WriteU8(c.S1+6,(byte)(c.V0));
                        if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.S1+6,c.V0);
                    }
                    // lh           $v0, -0x4c0a($a2)
                    c.V0=(uint)e.ReadU16(c.A2-19466);c.V0=(uint)(short)c.V0;
                    if(Pgxp.CpuTracking)PgxpCpu.Lh(2,c.A2-19466,c.V0);
                    // lw           $v1, -0x4c44($a3)
                    c.V1=e.ReadU32(c.A3-19524);
                    if(Pgxp.CpuTracking)PgxpCpu.Lw(3,c.A3-19524,c.V1);
                    // sll          $v0, $v0, 1
                    __pgxp_rt=c.V0;
                    c.V0=c.V0 << 0x1;
                    if(Pgxp.CpuTracking)PgxpCpu.Sll(2,2,1,c.V0,__pgxp_rt);
                    // addu         $v0, $v0, $v1
                    __pgxp_rs2=c.V0;
                    __pgxp_rt2=c.V1;
                    c.V0=__pgxp_rs2 + __pgxp_rt2;
                    if(Pgxp.CpuTracking)PgxpCpu.Add(2,2,3,c.V0,__pgxp_rs2,__pgxp_rt2);
                    // lbu          $a0, 0($v0)
                    c.A0=(uint)e.ReadU8(c.V0);
                    if(Pgxp.CpuTracking)PgxpCpu.Invalidate(4);
                    // lui          $v1, 0x8012
                    c.V1=2148663296;
                    if(Pgxp.CpuTracking)PgxpCpu.Lui(3,c.V1);
                    // sh           $a0, -0x4c4c($v1)
                    e.WriteU16(c.V1-19532,(ushort)c.A0);
                    if(Pgxp.CpuTracking)PgxpCpu.Sh(4,c.V1-19532,c.A0);
                    // lbu          $v1, 1($v0)
                    c.V1=(uint)e.ReadU8(c.V0+1);
                    if(Pgxp.CpuTracking)PgxpCpu.Invalidate(3);
                    // lui          $v0, 0x8012
                    c.V0=2148663296;
                    if(Pgxp.CpuTracking)PgxpCpu.Lui(2,c.V0);
                    // sb           $zero, -0x4c1b($v0)
                    e.WriteU8(c.V0-19483,(byte)0);
                    if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.V0-19483,0);
                    // sb           $zero, -0x4c1c($t0)
                    e.WriteU8(c.T0-19484,(byte)0);
                    if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.T0-19484,0);
                    // sh           $v1, -0x4c3e($t1)
                    e.WriteU16(c.T1-19518,(ushort)c.V1);
                    if(Pgxp.CpuTracking)PgxpCpu.Sh(3,c.T1-19518,c.V1);
                    // jal          func_8010A6D4
                    func_8010A6D4(c,m);
                    return;
                }
            }
            // lui          $a3, 0x8012
            c.A3=2148663296;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(7,c.A3);
            // lhu          $v0, -0x4c3e($a3)
            c.V0=(uint)e.ReadU16(c.A3-19518);
            if(Pgxp.CpuTracking)PgxpCpu.Lh(2,c.A3-19518,c.V0);
            // On the dispatch path V0 holds the halfword from 0x80120000-0x4c3e, and execution
            // continues at the routine registered for this emulated address.
            Dispatcher.Call(c,m,2148568516u);
        }
        /// <summary>
        /// Repeats the reset path of func_80108D14 from the A0 store on, but V1 (the table base),
        /// A0, A1 and the bases A2, S1, T0 and T1 all come from the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108D40(CpuContext c, IMemory m) {
            PSMemory e=(PSMemory)m;
            // lui          $a3, 0x8012
            c.A3=2148663296;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(7,c.A3);
            // lui          $v0, 0x8012
            c.V0=2148663296;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2,c.V0);
            // sh           $a0, -0x4c3c($v0)
            e.WriteU16(c.V0-19516,(ushort)c.A0);
            if(Pgxp.CpuTracking)PgxpCpu.Sh(4,c.V0-19516,c.A0);
            // sra          $v0, $a1, 31
            uint __pgxp_rt=c.A1;
            c.V0=(uint)((int)c.A1 >> 31);
            // A1 can be any value here, so sra then sll gives 0 or 0xFFFFFFFE: a non-negative A1
            // tests the byte at V1, a negative one the byte at V1-2.
            if(Pgxp.CpuTracking)PgxpCpu.Sra(2,5,31,c.V0,__pgxp_rt);
            // sll          $v0, $v0, 1
            __pgxp_rt=c.V0;
            c.V0=c.V0 << 0x1;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(2,2,1,c.V0,__pgxp_rt);
            // addu         $v0, $v0, $v1
            uint __pgxp_rs2=c.V0;
            uint __pgxp_rt2=c.V1;
            c.V0=__pgxp_rs2 + __pgxp_rt2;
            if(Pgxp.CpuTracking)PgxpCpu.Add(2,2,3,c.V0,__pgxp_rs2,__pgxp_rt2);
            // sw           $v1, -0x4c44($a3)
            e.WriteU32(c.A3-19524,c.V1);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(3,c.A3-19524,c.V1);
            // sh           $zero, -0x4c0a($a2)
            e.WriteU16(c.A2-19466,(ushort)0);
            if(Pgxp.CpuTracking)PgxpCpu.Sh(0,c.A2-19466,0);
            // lbu          $v0, 0($v0)
            c.V0=(uint)e.ReadU8(c.V0);
            if(Pgxp.CpuTracking)PgxpCpu.Invalidate(2);
            // andi         $v0, $v0, 0x80
            uint __pgxp_rs=c.V0;
            c.V0=c.V0 & 128;
            if(Pgxp.CpuTracking)PgxpCpu.Andi(2,2,128,c.V0,__pgxp_rs);
            // beqz         $v0
            if (c.V0 != 0) {
                // lbu          $v0, 6($s1)
                c.V0=(uint)e.ReadU8(c.S1+6);
                if(Pgxp.CpuTracking)PgxpCpu.Invalidate(2);
                // sltiu        $v0, $v0, 1
                __pgxp_rs=c.V0;
                c.V0=(uint)c.V0 < 1 ? 1u : 0u;
                if(Pgxp.CpuTracking)PgxpCpu.Sltiu(2,2,1,c.V0,__pgxp_rs);
                // sb           $v0, 6($s1)
                e.WriteU8(c.S1+6,(byte)(c.V0));
                if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.S1+6,c.V0);
            }
            // lh           $v0, -0x4c0a($a2)
            c.V0=(uint)e.ReadU16(c.A2-19466);c.V0=(uint)(short)c.V0;
            if(Pgxp.CpuTracking)PgxpCpu.Lh(2,c.A2-19466,c.V0);
            // lw           $v1, -0x4c44($a3)
            c.V1=e.ReadU32(c.A3-19524);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(3,c.A3-19524,c.V1);
            // sll          $v0, $v0, 1
            __pgxp_rt=c.V0;
            c.V0=c.V0 << 0x1;
            if(Pgxp.CpuTracking)PgxpCpu.Sll(2,2,1,c.V0,__pgxp_rt);
            // addu         $v0, $v0, $v1
            __pgxp_rs2=c.V0;
            __pgxp_rt2=c.V1;
            c.V0=__pgxp_rs2 + __pgxp_rt2;
            if(Pgxp.CpuTracking)PgxpCpu.Add(2,2,3,c.V0,__pgxp_rs2,__pgxp_rt2);
            // lbu          $a0, 0($v0)
            c.A0=(uint)e.ReadU8(c.V0);
            if(Pgxp.CpuTracking)PgxpCpu.Invalidate(4);
            // lui          $v1, 0x8012
            c.V1=2148663296;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(3,c.V1);
            // sh           $a0, -0x4c4c($v1)
            e.WriteU16(c.V1-19532,(ushort)c.A0);
            if(Pgxp.CpuTracking)PgxpCpu.Sh(4,c.V1-19532,c.A0);
            // lbu          $v1, 1($v0)
            c.V1=(uint)e.ReadU8(c.V0+1);
            if(Pgxp.CpuTracking)PgxpCpu.Invalidate(3);
            // lui          $v0, 0x8012
            c.V0=2148663296;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2,c.V0);
            // sb           $zero, -0x4c1b($v0)
            e.WriteU8(c.V0-19483,(byte)0);
            if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.V0-19483,0);
            // sb           $zero, -0x4c1c($t0)
            e.WriteU8(c.T0-19484,(byte)0);
            if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.T0-19484,0);
            // sh           $v1, -0x4c3e($t1)
            e.WriteU16(c.T1-19518,(ushort)c.V1);
            if(Pgxp.CpuTracking)PgxpCpu.Sh(3,c.T1-19518,c.V1);
            // jal          func_8010A6D4
            func_8010A6D4(c,m);
        }
    }
