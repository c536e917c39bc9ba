/*
 * Helpers that work on an object record whose address arrives in A0 and on fixed globals. Every
 * register and memory step is mirrored into Pgxp tracking when that is enabled. The halfwords at
 * +158 and +162 are the upper halves of the little-endian words at +156 and +160, so they hold the
 * integer parts of 16.16 values. One routine clamps those values and turns them into screen-style
 * positions, and another adds to a global counter. The third checks the record against a global
 * point and then dispatches on its byte +5.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Clamps the integer parts of the words at +156 and +160 to 16..240, leaving the fraction
        /// in place when no clamp applies. Each is then converted to 8 fraction bits and offset by
        /// a global halfword pair scaled by 256, with the results stored at +88 and +92.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D314(CpuContext c, IMemory m) { PSMemory e = (PSMemory)(object)m; c.V1 = (uint)(short)e.ReadU16((uint)(c.A0 + 158)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 + 158, c.V1); }
    // The t-temporaries keep the source value for the Pgxp call after the register has been
    // overwritten.
    uint tV1 = c.V1;
    c.V0 = ((int)c.V1 < 16 ? 1u : 0u); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 16, c.V0, tV1); }
    // 1048576 is 16<<16, so a low value becomes exactly 16.0 and its fraction is dropped.
    if (c.V0 != 0) { c.V0 = 1048576u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     e.WriteU32((uint)(c.A0 + 156), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 156, c.V0); }
     } else { c.V0 = 1048576u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     uint tV101 = c.V1;
    c.V0 = ((int)c.V1 < 241 ? 1u : 0u); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 241, c.V0, tV101); }
    // Values from 16 to 240 leave the word unchanged; V0 is loaded here but never stored.
    if (c.V0 != 0) { c.V0 = 15728640u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     } else { c.V0 = 15728640u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     // 15728640 is 240<<16, so anything from 241 upward becomes exactly 240.0.
     e.WriteU32((uint)(c.A0 + 156), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 156, c.V0); }
     } } c.V1 = (uint)(short)e.ReadU16((uint)(c.A0 + 162)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 + 162, c.V1); }
    uint tV102 = c.V1;
    c.V0 = ((int)c.V1 < 16 ? 1u : 0u); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 16, c.V0, tV102); }
    if (c.V0 != 0) { c.V0 = 1048576u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     e.WriteU32((uint)(c.A0 + 160), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 160, c.V0); }
     // 0x80060000 is the base for the global pair read after the clamps, and every branch must
     // leave it in V0.
     c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     } else { c.V0 = 1048576u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     uint tV103 = c.V1;
    c.V0 = ((int)c.V1 < 241 ? 1u : 0u); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 241, c.V0, tV103); }
    if (c.V0 != 0) { c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     } else { c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     c.V0 = 15728640u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     e.WriteU32((uint)(c.A0 + 160), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 160, c.V0); }
     c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     } } c.V1 = e.ReadU32((uint)(c.A0 + 156)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 156, c.V1); }
    { uint address = (uint)(c.V0 - 28088); c.V0 = (uint)(short)e.ReadU16(address); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address, c.V0); } }
    uint tV104 = c.V1;
    // Example: a word of 0x00200000 (32.0) gives 8192, and a global of 5 gives 1280 after the
    // shift, so +88 receives 9472.
    c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, tV104); }
    uint tV201 = c.V0;
    c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, tV201); }
    uint tV301 = c.V1;
    uint tV401 = c.V0;
    c.V1 = (uint)(tV301 + tV401); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, tV301, tV401); }
    c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    e.WriteU32((uint)(c.A0 + 88), c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 88, c.V1); }
    c.V1 = e.ReadU32((uint)(c.A0 + 160)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 160, c.V1); }
    { uint address = (uint)(c.V0 - 28086); c.V0 = (uint)(short)e.ReadU16(address); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address, c.V0); } }
    uint tV105 = c.V1;
    c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, tV105); }
    uint tV202 = c.V0;
    c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, tV202); }
    uint tV302 = c.V1;
    uint tV402 = c.V0;
    c.V1 = (uint)(tV302 + tV402); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, tV302, tV402); }
    e.WriteU32((uint)(c.A0 + 92), c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 92, c.V1); }
    }
        /// <summary>
        /// Adds A0 to the global signed halfword at 0x80120CE8. Whenever the sum's sign opposes the
        /// stored value's sign, the result is forced to -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D39C(CpuContext c, IMemory m) { PSMemory e = (PSMemory)(object)m; c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    { uint address = (uint)(c.V0 + 3304); c.V0 = (uint)(short)e.ReadU16(address); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address, c.V0); } }
    uint tV101 = c.V0;
    uint tV201 = c.A0;
    c.V1 = (uint)(tV101 + tV201); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 4, c.V1, tV101, tV201); }
    bool saturate = true;
    // The flag stays true only when the old value is positive and the sum negative, or the old
    // value negative and the sum positive. An old value of 0 never saturates.
    if ((int)c.V1 >= 0 || (int)c.V0 <= 0) { if ((int)c.V1 <= 0 || (int)c.V0 >= 0) { saturate = false; }
    else { c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     } }
    // Example: an old value of 3 with A0 = -5 gives -2, which is replaced by -1. An old value of 3
    // with A0 = 2 stores 5.
    if (saturate) { c.V1 = 4294967295u; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
     }
    c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    // Only the low 16 bits of the 32-bit sum are stored.
    e.WriteU16((uint)(c.V0 + 3304), (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 + 3304, c.V1); }
    }
        /// <summary>
        /// Uses a 24-byte frame saving S0 and RA. The proximity test runs only when the global flag
        /// byte is nonzero, but the dispatch on byte +5 always runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D3DC(CpuContext c, IMemory m) { PSMemory e = (PSMemory)(object)m; c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    // Byte loads carry no Pgxp data, so the tracked register is invalidated.
    c.V0 = e.ReadU8((uint)(c.V0 - 532)); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
    uint tV101 = c.SP;
    c.SP = c.SP - 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, tV101); }
    e.WriteU32((uint)(c.SP + 16), c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
    c.S0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
    if (c.V0 == 0) { e.WriteU32((uint)(c.SP + 20), c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
     } else { e.WriteU32((uint)(c.SP + 20), c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
     c.V0 = e.ReadU32((uint)(c.S0 + 140)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 140, c.V0); }
    // func_8010915C is called only when the word at +140 is zero.
    if (c.V0 != 0) { c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     } else { c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     c.RA = 2148586512u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // S0 is callee-saved under the MIPS convention, so the record pointer survives this call.
    func_8010915C(c, m); c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     } c.V1 = (uint)(short)e.ReadU16((uint)(c.S0 + 158)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 158, c.V1); }
    { uint address = (uint)(c.V0 + 3312); c.V0 = (uint)(short)e.ReadU16(address); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address, c.V0); } }
    c.A0 = (uint)(short)e.ReadU16((uint)(c.S0 + 162)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0 + 162, c.A0); }
    uint tV102 = c.V1;
    uint tV202 = c.V0;
    // The absolute difference between the record's +158 and the global at +3312 must be under 8,
    // and the +162 value is then checked the same way.
    c.V1 = (uint)(tV102 - tV202); if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, tV102, tV202); }
    if ((int)c.V1 < 0) { uint tV401 = 0u;
    uint tV301 = c.V1;
    c.V1 = (uint)(tV401 - tV301); if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, tV401, tV301); }
     } uint tV103 = c.V1;
    c.V1 = ((int)c.V1 < 8 ? 1u : 0u); if (Pgxp.CpuTracking) { PgxpCpu.Slti(3, 3, 8, c.V1, tV103); }
    if (c.V1 == 0) { c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     } else { c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
     { uint address = (uint)(c.V0 + 3314); c.V0 = (uint)(short)e.ReadU16(address); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address, c.V0); } }
    uint tV201 = c.A0;
    uint tV301 = c.V0;
    c.V0 = (uint)(tV201 - tV301); if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 2, c.V0, tV201, tV301); }
    if ((int)c.V0 < 0) { uint tV401 = 0u;
    uint tV501 = c.V0;
    c.V0 = (uint)(tV401 - tV501); if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, tV401, tV501); }
     } uint tV601 = c.V0;
    c.V0 = ((int)c.V0 < 8 ? 1u : 0u); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 8, c.V0, tV601); }
    // Example: 100 against 95 gives 5, and 50 against 57 gives 7, so both pass and byte +2 is
    // cleared. A difference of exactly 8 leaves it set.
    if (c.V0 != 0) { e.WriteU8((uint)(c.S0 + 2), (byte)0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 2, 0); }
     }
     }
     }
     // A value of 255 dispatches to one routine and 254 to another, with the record in A0. Any
     // other value makes no call.
     c.V1 = e.ReadU8((uint)(c.S0 + 5)); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
    c.V0 = 255u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    if (c.V1 != c.V0) { c.V0 = 254u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    if (c.V1 == c.V0) { c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
    c.RA = 2148586644u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    Dispatcher.Call(c, m, 2148572556u);
     } } else { c.V0 = 254u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
    c.RA = 2148586620u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    Dispatcher.Call(c, m, 2148571176u);
     }
    // Restores RA and S0 from the frame and pops the 24 bytes.
    c.RA = e.ReadU32((uint)(c.SP + 20)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
    c.S0 = e.ReadU32((uint)(c.SP + 16)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
    uint tV104 = c.SP;
    c.SP = c.SP + 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, tV104); }
    }
    }
}
