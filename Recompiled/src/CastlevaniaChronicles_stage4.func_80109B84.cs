/*
 * Tests whether a point lies inside a box around two signed 16-bit origins held in memory. It
 * returns 0 in V0 when the point is inside and 0xFFFFFFFF when it is not. The first coordinate is
 * A0 divided by 256, rounded toward zero. The second is whatever func_800285D4 returns when called
 * with A1. Two memory words choose the box size. Only when the first word is 255 and the second
 * differs from it is the box narrow: 0 to 256 above each origin. Otherwise the box is wide: 128
 * below to 384 above. When Pgxp.CpuTracking is on, each register step is mirrored to PgxpCpu using
 * MIPS register numbers (29 sp, 31 ra, 16 s0, 4 a0, 5 a1, 2 v0, 3 v1).
 */
#pragma warning disable CS0109
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public unsafe static partial class CastlevaniaChronicles_stage4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109B84(CpuContext c,IMemory m){
            // The cast assumes the runtime always passes a PSMemory here; any other IMemory throws
            // InvalidCastException.
            PSMemory mem = (PSMemory)m;
            uint now_sp = c.SP;
            // Opens a 24-byte stack frame that holds RA at SP+20 and S0 at SP+16. It must be
            // released by the matching +24 at the end.
            c.SP = c.SP-(uint)24;
            if(Pgxp.CpuTracking){
                PgxpCpu.Addi(29,29,-24,c.SP,now_sp);
            }
            // RA has to be saved because the call below overwrites it. It is reloaded from this
            // slot just before returning.
            mem.WriteU32(c.SP+(uint)20,c.RA);
            if(Pgxp.CpuTracking){
                PgxpCpu.Sw(31,c.SP+(uint)20,c.RA);
            }
            uint pgxp_address;
            // S0 is saved on both paths; the branches differ only in the +255 bias applied to
            // negative inputs.
            if((int)c.A0 >= (int)0){
                mem.WriteU32(c.SP+(uint)16,c.S0);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Sw(16,c.SP+(uint)16,c.S0);
                }
            }else{
                mem.WriteU32(c.SP+(uint)16,c.S0);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Sw(16,c.SP+(uint)16,c.S0);
                }
                pgxp_address = c.A0;
                // Adding 255 before the arithmetic shift makes negative values round toward zero,
                // like signed division by 256. For example, -1 becomes 254 >> 8 = 0, and -256
                // becomes -1 rather than -2.
                c.A0 = c.A0+(uint)255;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Addi(4,4,255,c.A0,pgxp_address);
                }
            }
            pgxp_address = c.A0;
            // S0 now holds the first coordinate. S0 keeps its value across the call, which is why
            // the caller's S0 was saved first.
            c.S0 = (uint)((int)c.A0>>(int)8);
            if(Pgxp.CpuTracking){
                PgxpCpu.Sra(16,4,8,c.S0,pgxp_address);
            }
            // A1 is passed as the callee's first argument. The callee's V0 result becomes the
            // second coordinate.
            c.A0 = c.A1;
            if(Pgxp.CpuTracking){
                PgxpCpu.Move(4,5,c.A0);
            }
            // RA is given a fixed value before the call, the way a jump-and-link would set it, so
            // the callee and PGXP both see a return address.
            c.RA = 2148572068u;
            if(Pgxp.CpuTracking){
                PgxpCpu.Const(31,c.RA);
            }
            CastlevaniaChronicles_main.func_800285D4(c, m);
            // From here on A0 is the second coordinate and is compared against the origin at
            // base-28086.
            c.A0 = c.V0;
            if(Pgxp.CpuTracking){
                PgxpCpu.Move(4,2,c.A0);
            }
            c.V0 = 2147876864u;
            if(Pgxp.CpuTracking){
                PgxpCpu.Lui(2,c.V0);
            }
            // V0 holds an upper-half base from the lui. Every memory access below is an offset
            // from that same base.
            pgxp_address = c.V0-(uint)27896;
            c.V1 = mem.ReadU32(pgxp_address);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(3,pgxp_address,c.V1);
            }
            c.V0 = 255u;
            if(Pgxp.CpuTracking){
                PgxpCpu.Const(2,c.V0);
            }
            uint pgxp_rs;
            bool wide_window;
            bool in_range = false;
            // The first mode word is tested against 255. Any other value selects the wide box
            // immediately.
            if(c.V1 != c.V0){
                c.V0 = 2147876864u;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Lui(2,c.V0);
                }
                // V0 must still hold the base when wide_window is set, because the wide block
                // computes its address from V0.
                wide_window = true;
            }else{
                c.V0 = 2147876864u;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Lui(2,c.V0);
                }
                c.V0 = 2147876864u;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Lui(2,c.V0);
                }
                pgxp_address = c.V0-(uint)27892;
                c.V0 = mem.ReadU32(pgxp_address);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Lw(2,pgxp_address,c.V0);
                }
                // V1 is known to be 255 here, so this takes the wide box when the second word is
                // also 255. Only 255 followed by a different value reaches the narrow box.
                if(c.V0 == c.V1){
                    c.V0 = 2147876864u;
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Lui(2,c.V0);
                    }
                    wide_window = true;
                }else{
                    wide_window = false;
                    c.V0 = 2147876864u;
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Lui(2,c.V0);
                    }
                    pgxp_address = c.V0-(uint)28088;
                    // The first origin is a signed halfword. The (short) cast sign-extends it so
                    // the signed comparisons below work for negative origins.
                    c.V1 = (uint)(short)mem.ReadU16(pgxp_address);
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Lh(3,pgxp_address,c.V1);
                    }
                    pgxp_rs = c.S0;
                    pgxp_address = c.V1;
                    // Signed test S0 < origin. A point left of the origin is outside, and V0
                    // becomes 0xFFFFFFFF.
                    c.V0 = (uint)((int)pgxp_rs < (int)pgxp_address ? 1 : 0);
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Slt(2,16,3,c.V0,pgxp_rs,pgxp_address);
                    }
                    if(c.V0 != (uint)0){
                        c.V0 = 4294967295u;
                        if(Pgxp.CpuTracking){
                            PgxpCpu.Const(2,c.V0);
                        }
                    }else{
                        c.V0 = 4294967295u;
                        if(Pgxp.CpuTracking){
                            PgxpCpu.Const(2,c.V0);
                        }
                        pgxp_address = c.V1;
                        c.V0 = c.V1+(uint)256;
                        if(Pgxp.CpuTracking){
                            PgxpCpu.Addi(2,3,256,c.V0,pgxp_address);
                        }
                        pgxp_rs = c.V0;
                        pgxp_address = c.S0;
                        // Signed test origin+256 < S0. The narrow range is inclusive: with origin
                        // 10, S0 = 266 is inside and 267 is outside.
                        c.V0 = (uint)((int)pgxp_rs < (int)pgxp_address ? 1 : 0);
                        if(Pgxp.CpuTracking){
                            PgxpCpu.Slt(2,2,16,c.V0,pgxp_rs,pgxp_address);
                        }
                        if(c.V0 != (uint)0){
                            c.V0 = 2147876864u;
                            if(Pgxp.CpuTracking){
                                PgxpCpu.Lui(2,c.V0);
                            }
                            c.V0 = 4294967295u;
                            if(Pgxp.CpuTracking){
                                PgxpCpu.Const(2,c.V0);
                            }
                        }else{
                            c.V0 = 2147876864u;
                            if(Pgxp.CpuTracking){
                                PgxpCpu.Lui(2,c.V0);
                            }
                            pgxp_address = c.V0-(uint)28086;
                            // The second origin is the halfword two bytes after the first. It is
                            // checked against A0 in the same way.
                            c.V1 = (uint)(short)mem.ReadU16(pgxp_address);
                            if(Pgxp.CpuTracking){
                                PgxpCpu.Lh(3,pgxp_address,c.V1);
                            }
                            pgxp_rs = c.A0;
                            pgxp_address = c.V1;
                            c.V0 = (uint)((int)pgxp_rs < (int)pgxp_address ? 1 : 0);
                            if(Pgxp.CpuTracking){
                                PgxpCpu.Slt(2,4,3,c.V0,pgxp_rs,pgxp_address);
                            }
                            if(c.V0 != (uint)0){
                                c.V0 = 4294967295u;
                                if(Pgxp.CpuTracking){
                                    PgxpCpu.Const(2,c.V0);
                                }
                            }else{
                                c.V0 = 4294967295u;
                                if(Pgxp.CpuTracking){
                                    PgxpCpu.Const(2,c.V0);
                                }
                                pgxp_address = c.V1;
                                c.V0 = c.V1+(uint)256;
                                if(Pgxp.CpuTracking){
                                    PgxpCpu.Addi(2,3,256,c.V0,pgxp_address);
                                }
                                pgxp_rs = c.V0;
                                pgxp_address = c.A0;
                                c.V0 = (uint)((int)pgxp_rs < (int)pgxp_address ? 1 : 0);
                                if(Pgxp.CpuTracking){
                                    PgxpCpu.Slt(2,2,4,c.V0,pgxp_rs,pgxp_address);
                                }
                                // in_range is true only when origin+256 is not below A0, which
                                // means all four narrow bounds held. V0 is still set to 0xFFFFFFFF
                                // next and is only replaced by 0 further down.
                                in_range = c.V0 == (uint)0;
                                c.V0 = 4294967295u;
                                if(Pgxp.CpuTracking){
                                    PgxpCpu.Const(2,c.V0);
                                }
                            }
                        }
                    }
                }
            }
            // The wide box reaches from origin-128 to origin+384 inclusive on both axes. For
            // example, origin 0 accepts coordinates -128 through 384.
            if(wide_window){
                // The address is built from V0, which each path into this block set to the base
                // just before setting wide_window.
                pgxp_address = c.V0-(uint)28088;
                c.V1 = (uint)(short)mem.ReadU16(pgxp_address);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Lh(3,pgxp_address,c.V1);
                }
                pgxp_address = c.V1;
                c.V0 = c.V1-(uint)128;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Addi(2,3,-128,c.V0,pgxp_address);
                }
                pgxp_rs = c.S0;
                pgxp_address = c.V0;
                // Signed test S0 < origin-128. If it is true the point is outside and V0 is set to
                // 0xFFFFFFFF.
                c.V0 = (uint)((int)pgxp_rs < (int)pgxp_address ? 1 : 0);
                if(Pgxp.CpuTracking){
                    PgxpCpu.Slt(2,16,2,c.V0,pgxp_rs,pgxp_address);
                }
                if(c.V0 != (uint)0){
                    c.V0 = 4294967295u;
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Const(2,c.V0);
                    }
                }else{
                    c.V0 = 4294967295u;
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Const(2,c.V0);
                    }
                    pgxp_address = c.V1;
                    c.V0 = c.V1+(uint)384;
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Addi(2,3,384,c.V0,pgxp_address);
                    }
                    pgxp_rs = c.V0;
                    pgxp_address = c.S0;
                    // Signed test origin+384 < S0, the upper bound of the wide box on the first
                    // axis.
                    c.V0 = (uint)((int)pgxp_rs < (int)pgxp_address ? 1 : 0);
                    if(Pgxp.CpuTracking){
                        PgxpCpu.Slt(2,2,16,c.V0,pgxp_rs,pgxp_address);
                    }
                    if(c.V0 != (uint)0){
                        c.V0 = 4294967295u;
                        if(Pgxp.CpuTracking){
                            PgxpCpu.Const(2,c.V0);
                        }
                    }else{
                        c.V0 = 4294967295u;
                        if(Pgxp.CpuTracking){
                            PgxpCpu.Const(2,c.V0);
                        }
                        c.V0 = 2147876864u;
                        if(Pgxp.CpuTracking){
                            PgxpCpu.Lui(2,c.V0);
                        }
                        pgxp_address = c.V0-(uint)28086;
                        // The second origin is reloaded from base-28086, because V1 was reused for
                        // the first origin.
                        c.V1 = (uint)(short)mem.ReadU16(pgxp_address);
                        if(Pgxp.CpuTracking){
                            PgxpCpu.Lh(3,pgxp_address,c.V1);
                        }
                        pgxp_address = c.V1;
                        c.V0 = c.V1-(uint)128;
                        if(Pgxp.CpuTracking){
                            PgxpCpu.Addi(2,3,-128,c.V0,pgxp_address);
                        }
                        pgxp_rs = c.A0;
                        pgxp_address = c.V0;
                        c.V0 = (uint)((int)pgxp_rs < (int)pgxp_address ? 1 : 0);
                        if(Pgxp.CpuTracking){
                            PgxpCpu.Slt(2,4,2,c.V0,pgxp_rs,pgxp_address);
                        }
                        if(c.V0 != (uint)0){
                            c.V0 = 4294967295u;
                            if(Pgxp.CpuTracking){
                                PgxpCpu.Const(2,c.V0);
                            }
                        }else{
                            c.V0 = 4294967295u;
                            if(Pgxp.CpuTracking){
                                PgxpCpu.Const(2,c.V0);
                            }
                            pgxp_address = c.V1;
                            // The upper bound is built in V1 rather than V0, so V0 keeps the
                            // 0xFFFFFFFF already loaded for the outside case.
                            c.V1 = c.V1+(uint)384;
                            if(Pgxp.CpuTracking){
                                PgxpCpu.Addi(3,3,384,c.V1,pgxp_address);
                            }
                            pgxp_rs = c.V1;
                            pgxp_address = c.A0;
                            c.V1 = (uint)((int)pgxp_rs < (int)pgxp_address ? 1 : 0);
                            if(Pgxp.CpuTracking){
                                PgxpCpu.Slt(3,3,4,c.V1,pgxp_rs,pgxp_address);
                            }
                            // in_range is true when origin+384 is not below A0. This is the last
                            // wide-box bound; the other three were passed on the way here.
                            in_range = c.V1 == (uint)0;
                        }
                    }
                }
            }
            // in_range is true only when every bound of the chosen box held. Every other path
            // leaves 0xFFFFFFFF in V0 as the result.
            if(in_range){
                c.V0 = 0u;
                if(Pgxp.CpuTracking){
                    PgxpCpu.Move(2,0,c.V0);
                }
            }
            // RA and S0 are restored from the frame slots written at entry, before the frame is
            // released.
            c.RA = mem.ReadU32(c.SP+(uint)20);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(31,c.SP+(uint)20,c.RA);
            }
            c.S0 = mem.ReadU32(c.SP+(uint)16);
            if(Pgxp.CpuTracking){
                PgxpCpu.Lw(16,c.SP+(uint)16,c.S0);
            }
            uint old_sp = c.SP;
            // Releases the 24 bytes taken at entry so SP matches the caller's value on return.
            c.SP = c.SP+(uint)24;
            if(Pgxp.CpuTracking){
                PgxpCpu.Addi(29,29,24,c.SP,old_sp);
            }
        }
    }
}
