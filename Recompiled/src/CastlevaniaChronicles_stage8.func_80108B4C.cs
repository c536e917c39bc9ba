/*
 * Runs one step of a state machine for the object whose address arrives in A0. The step is chosen
 * by the state byte at offset 5, which indexes a table of 18 code addresses in emulated memory.
 * Most steps move a halfword timer at offset 86 up or down and, once it reaches a limit, write a
 * new state into offset 5, so repeated calls walk the object through its sequence; other steps
 * just pass the object to a helper. A second group of jump targets works in a 176-byte frame,
 * builds sprite blocks on the stack for GsSortFastSprite or passes S3 to helpers. Register and
 * memory updates are echoed to PgxpCpu whenever Pgxp.CpuTracking is on.
 */
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// c carries the emulated registers and m the emulated memory, which must be a PSMemory because
    /// the cast at entry throws for any other IMemory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108B4C(CpuContext c, IMemory m) { var e = (PSMemory)m;
    // Opens a 48-byte frame and saves S0 and RA in it, because the calls below overwrite both; L23
    // reloads them before releasing the frame.
    uint p=c.SP;c.SP-=48u;if(Pgxp.CpuTracking){PgxpCpu.Addi(29,29,unchecked((short)(-48)),c.SP,p);}
    e.WriteU32(c.SP+40,c.S0);if(Pgxp.CpuTracking){PgxpCpu.Sw(16,c.SP+40,c.S0);}
    // S0 keeps the object address across calls, and each helper call reloads A0 from it.
    c.S0=c.A0;if(Pgxp.CpuTracking){PgxpCpu.Move(16,4,c.S0);}
    e.WriteU32(c.SP+44,c.RA);if(Pgxp.CpuTracking){PgxpCpu.Sw(31,c.SP+44,c.RA);}
    // The state byte at offset 5 selects the case.
    c.V1 = e.ReadU8(c.S0 + 5u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(3);}
    uint _q=c.V1;
    // The byte is 0 to 255, so this signed compare acts as unsigned. States of 18 and above take
    // the first branch, which only shifts V1 and returns through L23 with nothing written; for
    // example, state 20 does nothing.
    c.V0 = (uint)(((int)(c.V1) < (int)(unchecked((uint)18))) ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Sltiu(2,3,unchecked((ushort)18),c.V0,_q);}
    // These scratch locals keep a register's value from before an operation, so it can be handed
    // to PgxpCpu next to the result.
    uint _u,_v,_x,_y,_as,_by,_do,_id,_if,_in,_is,_on,_or,_add,_and,_cpu,_dzi,_dzj,_dzk,_dzl,_dzm,_dzn,_dzo,_dzp,_dzq,_dzr,_dzs,_dzt,_dzu,_dzv,_dzw,_dzx,_dzy,_dzz,_eaa,_eab,_eac,_ead,_eae,_eaf,_eag,_eah,_eai,_eaj,_eak,_eal,_eam,_ean,_eao,_eap,_eaq,_ear,_eas,_eat,_eau,_eav,_eaw,_eax;
    if (c.V0 == 0u) {
            
        _u=c.V1;c.V1 <<= 2;if(Pgxp.CpuTracking){PgxpCpu.Sll(3,3,2,c.V1,_u);}
    } else {
            
        _v=c.V1;c.V1 <<= 2;if(Pgxp.CpuTracking){PgxpCpu.Sll(3,3,2,c.V1,_v);}
        // The table base is 2148532224 + 2732, and V1 = state × 4 is added to it, so state 3 reads
        // the word at base + 12.
        c.V0 = 2148532224u;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        _x=c.V0;c.V0 = c.V0 + 2732u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)2732),c.V0,_x);}
        _y=c.V1;_as=c.V0;c.V1 = ((uint)(_y) + _as);if(Pgxp.CpuTracking){PgxpCpu.Add(3,3,2,c.V1,_y,_as);}
        c.V0 = e.ReadU32(c.V1);if(Pgxp.CpuTracking){PgxpCpu.Lw(2,c.V1,c.V0);}
        _by=c.V0;
        // The nested comparisons are a binary search over the known target addresses, and each
        // match jumps to the label holding the code for that address.
        if (_by <= 2148568820u) {
            if (_by <= 2148568332u) {
                if (_by <= 2148568064u) {
                    if (_by == 2148567948u) {
                        goto L0;
                    } else if (_by == 2148567996u) {
                        goto L1;
                    } else if (_by == 2148568064u) {
                        goto L2;
                    }
                } else {
                    if (_by == 2148568204u) {
                        goto L3;
                    } else if (_by == 2148568252u) {
                        goto L5;
                    } else if (_by == 2148568332u) {
                        goto L7;
                    }
                }
            } else {
                if (_by <= 2148568616u) {
                    if (_by == 2148568556u) {
                        goto L8;
                    } else if (_by == 2148568600u) {
                        goto L9;
                    } else if (_by == 2148568616u) {
                        goto L10;
                    }
                } else {
                    if (_by <= 2148568648u) {
                        if (_by == 2148568632u) {
                            goto L11;
                        } else if (_by == 2148568648u) {
                            goto L12;
                        }
                    } else {
                        if (_by == 2148568664u) {
                            goto L13;
                        } else if (_by == 2148568820u) {
                            goto L15;
                        }
                    }
                }
            }
        } else {
            if (_by <= 2148569384u) {
                if (_by <= 2148568868u) {
                    if (_by == 2148568836u) {
                        goto L16;
                    } else if (_by == 2148568852u) {
                        goto L17;
                    } else if (_by == 2148568868u) {
                        goto L18;
                    }
                } else {
                    if (_by <= 2148568980u) {
                        if (_by == 2148568964u) {
                            goto L21;
                        } else if (_by == 2148568980u) {
                            goto L22;
                        }
                    } else {
                        if (_by == 2148569096u) {
                            goto L24;
                        } else if (_by == 2148569384u) {
                            goto L25;
                        }
                    }
                }
            } else {
                if (_by <= 2148569432u) {
                    if (_by == 2148569400u) {
                        goto L26;
                    } else if (_by == 2148569416u) {
                        goto L27;
                    } else if (_by == 2148569432u) {
                        goto L28;
                    }
                } else {
                    if (_by <= 2148569464u) {
                        if (_by == 2148569448u) {
                            goto L29;
                        } else if (_by == 2148569464u) {
                            goto L30;
                        }
                    } else {
                        if (_by == 2148569480u) {
                            goto L31;
                        } else if (_by == 2148569488u) {
                            goto L32;
                        }
                    }
                }
            }
        }
        // A loaded address that matches none of the known targets is handed to Dispatcher.Call,
        // and the method returns straight after it.
        Dispatcher.Call(c, m, c.V0);
        return;
        // When func_8001497C leaves V0 nonzero, the step ends and the state stays unchanged for
        // the next call. Otherwise func_801043F0 and func_8001584C (with A0 = 12) run, the timer
        // is set to 144 and the state advances through L19.
        L0:
        c.RA = 2148567956u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        CastlevaniaChronicles_main.func_8001497C(c, m); if (c.V0 != 0u) goto L23;
        c.RA = 2148567972u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_801043F0(c, m);
        c.A0 = 12u;if(Pgxp.CpuTracking){PgxpCpu.Const(4,c.A0);}
        c.RA = 2148567980u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        CastlevaniaChronicles_main.func_8001584C(c, m);
        // V0 takes the current state so that L19 can add one and L20 can store it.
        c.V0 = e.ReadU8(c.S0 + 5u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
        c.V1 = 144u;if(Pgxp.CpuTracking){PgxpCpu.Const(3,c.V1);}
        e.WriteU16(c.S0 + 86u, (ushort)(c.V1));
        if(Pgxp.CpuTracking){PgxpCpu.Sh(3,c.S0+86,c.V1);}
        goto L19;
        // A nonzero timer is decremented and stored, and the step ends while the result is still
        // nonzero. A timer of 1 becomes 0 and goes on; a timer of 0 is left unwritten and goes on
        // at once.
        L1:
        c.V0 = e.ReadU16(c.S0 + 86u);if(Pgxp.CpuTracking){PgxpCpu.Lh(2,c.S0+86,c.V0);}
        // The decrement of zero in this branch only changes V0 to 0xFFFFFFFF and is never stored
        // to offset 86.
        if (c.V0 == 0u) {
            
            _do=c.V0;c.V0 = c.V0 - 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)(-1)),c.V0,_do);}
        } else {
            
            _id=c.V0;c.V0 = c.V0 - 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)(-1)),c.V0,_id);}
            e.WriteU16(c.S0 + 86u, (ushort)(c.V0));
            if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.S0+86,c.V0);}
            _if=c.V0;c.V0 = c.V0 & 65535u;if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,unchecked((ushort)65535),c.V0,_if);}
            if (c.V0 != 0u) goto L23;
        }
        // After the countdown, the same gate as in L0 applies: a nonzero V0 from func_8001497C
        // leaves the state as it is, so the next call retries. Otherwise func_80014C2C runs and
        // the state advances.
        c.RA = 2148568036u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        CastlevaniaChronicles_main.func_8001497C(c, m); if (c.V0 != 0u) goto L23;
        c.RA = 2148568052u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        CastlevaniaChronicles_main.func_80014C2C(c, m);
        c.V0 = e.ReadU8(c.S0 + 5u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
        // V0 already holds state + 1 here, so the jump goes to L20 and skips the increment at L19.
        _in=c.V0;c.V0 = c.V0 + 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)1),c.V0,_in);}
        goto L20;
        // The timer counts up. The tick that makes it 1 runs a one-time sweep over a record table,
        // and the tick that makes it exactly 64 advances the state. Both paths end at L6 with
        // func_80106BF8.
        L2:
        c.V0 = e.ReadU16(c.S0 + 86u);if(Pgxp.CpuTracking){PgxpCpu.Lh(2,c.S0+86,c.V0);}
        _is=c.V0;c.V0 = c.V0 + 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)1),c.V0,_is);}
        _on=c.V0;c.V1 = c.V0 & 65535u;if(Pgxp.CpuTracking){PgxpCpu.Andi(3,2,unchecked((ushort)65535),c.V1,_on);}
        e.WriteU16(c.S0 + 86u, (ushort)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.S0+86,c.V0);}
        c.V0 = 1u;if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        // V1 is the stored timer masked to 16 bits, and this compares it against 1.
        if (c.V1 != c.V0) {
            c.A1 = 0u;if(Pgxp.CpuTracking){PgxpCpu.Move(5,0,c.A1);}
        } else {
            
            c.A1 = 0u;if(Pgxp.CpuTracking){PgxpCpu.Move(5,0,c.A1);}
            c.A3 = c.V0;if(Pgxp.CpuTracking){PgxpCpu.Move(7,2,c.A3);}
            c.A2 = 167u;if(Pgxp.CpuTracking){PgxpCpu.Const(6,c.A2);}
            // V1 starts at 2147876864 − 22456 plus 86. So V1−85, V1−82 and V1−81 address bytes 1,
            // 4 and 5 of a record, and V1 addresses its halfword at 86; these are the same offsets
            // this method uses for the state and timer of S0.
            c.V0 = 2147876864u;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
            _or=c.V0;c.V0 = c.V0 - 22456u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)(-22456)),c.V0,_or);}
            _add=c.V0;c.V1 = c.V0 + 86u;if(Pgxp.CpuTracking){PgxpCpu.Addi(3,2,unchecked((short)86),c.V1,_add);}
            // Walks 84 records of 180 bytes each while A1 runs from 0 to 83. A record whose byte 4
            // equals A3 (1) and whose byte 1 equals A2 (167) gets byte 5 set and its halfword at
            // 86 cleared.
            do {
                // Interrupts.Poll runs at the top of each pass, here and in the loops of L24.
                Interrupts.Poll(c, m);
                c.A0 = e.ReadU8(c.V1 - 82u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(4);}
                if (c.A0 == c.A3) {
                    
                    c.V0 = e.ReadU8(c.V1 - 85u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
                    if (c.V0 == c.A2) {
                        
                        // A0 equals A3 here, so the byte written is 1.
                        e.WriteU8(c.V1 - 81u, (byte)(c.A0));
                        if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.V1-81,c.A0);}
                        e.WriteU16(c.V1 + 0u, (ushort)(0u));
                        if(Pgxp.CpuTracking){PgxpCpu.Sh(0,c.V1+0,0);}
                    }
                }
                _and=c.A1;c.A1 = c.A1 + 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(5,5,unchecked((short)1),c.A1,_and);}
                _cpu=c.A1;
                c.V0 = (uint)(((int)(c.A1) < (int)(unchecked((uint)84))) ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Slti(2,5,unchecked((short)84),c.V0,_cpu);}
                if (c.V0 == 0u) {
                    break;
                }
                _dzi=c.V1;c.V1 = c.V1 + 180u;if(Pgxp.CpuTracking){PgxpCpu.Addi(3,3,unchecked((short)180),c.V1,_dzi);}
            } while (true);
            _dzj=c.V1;c.V1 = c.V1 + 180u;if(Pgxp.CpuTracking){PgxpCpu.Addi(3,3,unchecked((short)180),c.V1,_dzj);}
            goto L6;
        }
        // On ticks after the first, only a count of exactly 64 advances the state. For example, 63
        // goes straight to L6, while 64 stores state + 1 through L4 and then goes to L6.
        c.V0 = 64u;if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        if (c.V1 != c.V0) {
            goto L6;
        }
        c.V0 = e.ReadU8(c.S0 + 5u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
        _dzk=c.V0;c.V0 = c.V0 + 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)1),c.V0,_dzk);}
        goto L4;
        // The timer counts up to 96. At 96 it is put back to 64 and the state advances; below 96
        // only func_80106BF8 runs.
        L3:
        c.V0 = e.ReadU16(c.S0 + 86u);if(Pgxp.CpuTracking){PgxpCpu.Lh(2,c.S0+86,c.V0);}
        c.V1 = 96u;if(Pgxp.CpuTracking){PgxpCpu.Const(3,c.V1);}
        _dzl=c.V0;c.V0 = c.V0 + 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)1),c.V0,_dzl);}
        e.WriteU16(c.S0 + 86u, (ushort)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.S0+86,c.V0);}
        _dzm=c.V0;c.V0 = c.V0 & 65535u;if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,unchecked((ushort)65535),c.V0,_dzm);}
        if (c.V0 != c.V1) {
            c.V1 = 64u;if(Pgxp.CpuTracking){PgxpCpu.Const(3,c.V1);}
            goto L6;
        } else {
            
            c.V1 = 64u;if(Pgxp.CpuTracking){PgxpCpu.Const(3,c.V1);}
            c.V0 = e.ReadU8(c.S0 + 5u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
            e.WriteU16(c.S0 + 86u, (ushort)(c.V1));
            if(Pgxp.CpuTracking){PgxpCpu.Sh(3,c.S0+86,c.V1);}
            _dzn=c.V0;c.V0 = c.V0 + 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)1),c.V0,_dzn);}
        }
        // This is the shared store of the new state used by L2 and L3 before their call at L6.
        L4:
        e.WriteU8(c.S0 + 5u, (byte)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S0+5,c.V0);}
        goto L6;
        // The timer counts down, and while it stays nonzero the step ends in func_80106BF8. On
        // that path the A0 = 10 load is replaced at L6; on the other path it reaches
        // func_80015C88.
        L5:
        c.V0 = e.ReadU16(c.S0 + 86u);if(Pgxp.CpuTracking){PgxpCpu.Lh(2,c.S0+86,c.V0);}
        _dzo=c.V0;c.V0 = c.V0 - 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)(-1)),c.V0,_dzo);}
        e.WriteU16(c.S0 + 86u, (ushort)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.S0+86,c.V0);}
        _dzp=c.V0;c.V0 = c.V0 & 65535u;if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,unchecked((ushort)65535),c.V0,_dzp);}
        // A timer of 0 on entry wraps to 65535 and is stored, so it counts as nonzero and the
        // state does not advance.
        if (c.V0 != 0u) {
            
            c.A0 = 10u;if(Pgxp.CpuTracking){PgxpCpu.Const(4,c.A0);}
        } else {
            
            // When the timer reaches 0, the state advances, func_80015C88 runs with A0 = 10, the
            // timer is reloaded with 160 and byte 9 is cleared, which L7 then uses as its index.
            c.A0 = 10u;if(Pgxp.CpuTracking){PgxpCpu.Const(4,c.A0);}
            c.V0 = e.ReadU8(c.S0 + 5u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
            _dzq=c.V0;c.V0 = c.V0 + 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)1),c.V0,_dzq);}
            e.WriteU8(c.S0 + 5u, (byte)(c.V0));
            if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S0+5,c.V0);}
            c.RA = 2148568300u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
            CastlevaniaChronicles_main.func_80015C88(c, m);
            c.V0 = 160u;if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
            e.WriteU16(c.S0 + 86u, (ushort)(c.V0));
            if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.S0+86,c.V0);}
            e.WriteU8(c.S0 + 9u, (byte)(0u));
            if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S0+9,0);}
            goto L23;
        }
        // Hands the object to func_80106BF8 and returns.
        L6:
        c.A0 = c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.RA = 2148568324u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80106BF8(c, m);
        goto L23;
        // Copies 8 bytes from 2148532224 + 1900 to SP+16..23 using paired left/right word loads
        // and stores, which work at any byte alignment.
        L7:
        c.V0 = 2148532224u;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        _dzr=c.V0;c.T3 = c.V0 + 1900u;if(Pgxp.CpuTracking){PgxpCpu.Addi(11,2,unchecked((short)1900),c.T3,_dzr);}
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(8);}
        c.T0 = e.ReadWordRight(c.T0, c.T3 + 0u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(8);}
        c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(9);}
        c.T1 = e.ReadWordRight(c.T1, c.T3 + 4u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(9);}
        e.WriteWordLeft(c.SP + 19u, c.T0);
        if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.SP+19,c.T0);}
        e.WriteWordRight(c.SP + 16u, c.T0);
        if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.SP+16,c.T0);}
        e.WriteWordLeft(c.SP + 23u, c.T1);
        if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.SP+23,c.T1);}
        e.WriteWordRight(c.SP + 20u, c.T1);
        if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.SP+20,c.T1);}
        // The timer is decremented as a signed 16-bit value: shifting counter−1 left by 16 moves
        // its bit 15 into the sign. Counters from 1 to 32768 just store counter−1 and return,
        // while 0 becomes −1 and falls through.
        c.V0 = e.ReadU16(c.S0 + 86u);if(Pgxp.CpuTracking){PgxpCpu.Lh(2,c.S0+86,c.V0);}
        _dzs=c.V0;
        c.V1 = c.V0 - 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(3,2,unchecked((short)(-1)),c.V1,_dzs);}
        _dzt=c.V1;c.V0 = (uint)(((int)(c.V1)) << (int)(unchecked((int)(16))));if(Pgxp.CpuTracking){PgxpCpu.Sll(2,3,unchecked((int)(16)),c.V0,_dzt);}
        if ((int)c.V0 >= 0) {
            e.WriteU16(c.S0 + 86u, (ushort)(c.V1));
            if(Pgxp.CpuTracking){PgxpCpu.Sh(3,c.S0+86,c.V1);}
            goto L23;
        }
        // When the timer expires, byte 9 is incremented. For any result other than 7, the timer is
        // reloaded from the stack copy indexed by byte 9; for example, a byte 9 that becomes 2
        // loads the timer from SP+18.
        c.V0 = e.ReadU8(c.S0 + 9u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
        c.V1 = 7u;if(Pgxp.CpuTracking){PgxpCpu.Const(3,c.V1);}
        _dzu=c.V0;c.V0 = c.V0 + 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)1),c.V0,_dzu);}
        e.WriteU8(c.S0 + 9u, (byte)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S0+9,c.V0);}
        _dzv=c.V0;c.V0 = c.V0 & 255u;if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,unchecked((ushort)255),c.V0,_dzv);}
        // When byte 9 reaches 7, the reload stops and the state advances.
        if (c.V0 == c.V1) {
            
            c.V1 = 64u;if(Pgxp.CpuTracking){PgxpCpu.Const(3,c.V1);}
        } else {
            
            c.V1 = 64u;if(Pgxp.CpuTracking){PgxpCpu.Const(3,c.V1);}
            c.V0 = e.ReadU8(c.S0 + 9u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
            _dzw=c.SP;_dzx=c.V0;c.V0 = ((uint)(_dzw) + _dzx);if(Pgxp.CpuTracking){PgxpCpu.Add(2,29,2,c.V0,_dzw,_dzx);}
            c.V0 = e.ReadU8(c.V0 + 16u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
            e.WriteU16(c.S0 + 86u, (ushort)(c.V0));
            if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.S0+86,c.V0);}
            goto L23;
        }
        // The timer is set to 64 and the state advances. Then a parameter block is built at SP+24
        // for func_8002921C: the word at 24 comes from offset 88, the word at 28 is 168, the byte
        // at 32 comes from offset 92 and the byte at 33 is 0.
        c.V0 = e.ReadU8(c.S0 + 5u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
        e.WriteU16(c.S0 + 86u, (ushort)(c.V1));
        if(Pgxp.CpuTracking){PgxpCpu.Sh(3,c.S0+86,c.V1);}
        _dzy=c.V0;c.V0 = c.V0 + 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)1),c.V0,_dzy);}
        e.WriteU8(c.S0 + 5u, (byte)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S0+5,c.V0);}
        c.V0 = 168u;if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        e.WriteU32(c.SP + 28u, c.V0);
        if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.SP+28,c.V0);}
        e.WriteU8(c.SP + 33u, (byte)(0u));
        if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.SP+33,0);}
        c.V0 = e.ReadU32(c.S0 + 88u);if(Pgxp.CpuTracking){PgxpCpu.Lw(2,c.S0+88,c.V0);}
        // Adding 255 before the arithmetic shift makes negative values divide by 256 toward zero.
        // For example, −300 becomes −45, and −45 >> 8 gives −1, while −300 >> 8 on its own would
        // give −2.
        if ((int)c.V0 < 0) {
            
            _dzz=c.V0;c.V0 = c.V0 + 255u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)255),c.V0,_dzz);}
        }
        _eaa=c.V0;c.V0 = (uint)((int)(c.V0) >> 8);if(Pgxp.CpuTracking){PgxpCpu.Sra(2,2,8,c.V0,_eaa);}
        e.WriteU32(c.SP + 24u, c.V0);
        if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.SP+24,c.V0);}
        c.V0 = e.ReadU32(c.S0 + 92u);if(Pgxp.CpuTracking){PgxpCpu.Lw(2,c.S0+92,c.V0);}
        // The same rounding applies to this division by 512: −600 + 511 = −89, and −89 >> 9 gives
        // −1 rather than −2.
        if ((int)c.V0 < 0) {
            
            _eab=c.V0;c.V0 = c.V0 + 511u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)511),c.V0,_eab);}
        }
        _eac=c.V0;c.V0 = (uint)((int)(c.V0) >> 9);if(Pgxp.CpuTracking){PgxpCpu.Sra(2,2,9,c.V0,_eac);}
        e.WriteU8(c.SP + 32u, (byte)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.SP+32,c.V0);}
        _ead=c.SP;
        c.A0 = c.SP + 24u;if(Pgxp.CpuTracking){PgxpCpu.Addi(4,29,unchecked((short)24),c.A0,_ead);}
        c.RA = 2148568548u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        CastlevaniaChronicles_main.func_8002921C(c, m);
        goto L23;
        // The timer counts down, and on reaching 0 the timer and byte 9 are cleared and the state
        // advances through L19. A timer of 0 on entry wraps to 65535 and keeps waiting.
        L8:
        c.V0 = e.ReadU16(c.S0 + 86u);if(Pgxp.CpuTracking){PgxpCpu.Lh(2,c.S0+86,c.V0);}
        _eae=c.V0;c.V0 = c.V0 - 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)(-1)),c.V0,_eae);}
        e.WriteU16(c.S0 + 86u, (ushort)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.S0+86,c.V0);}
        _eaf=c.V0;c.V0 = c.V0 & 65535u;if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,unchecked((ushort)65535),c.V0,_eaf);}
        if (c.V0 != 0u) {
            goto L23;
        }
        c.V0 = e.ReadU8(c.S0 + 5u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
        e.WriteU16(c.S0 + 86u, (ushort)(0u));
        if(Pgxp.CpuTracking){PgxpCpu.Sh(0,c.S0+86,0);}
        e.WriteU8(c.S0 + 9u, (byte)(0u));
        if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S0+9,0);}
        goto L19;
        // This case and the other single-call cases pass the object in A0 to one helper and
        // return, without writing the state here.
        L9:
        c.A0 = c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.RA = 2148568608u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_801053D8(c, m);
        goto L23;
        L10:
        c.A0 = c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.RA = 2148568624u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80105580(c, m);
        goto L23;
        L11:
        c.A0 = c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.RA = 2148568640u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80105764(c, m);
        goto L23;
        L12:
        c.A0 = c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.RA = 2148568656u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_801059F0(c, m);
        goto L23;
        // The timer counts up to 16. Then this case writes state 8 outright instead of adding one,
        // clears the timer and calls func_80014754.
        L13:
        c.V0 = e.ReadU16(c.S0 + 86u);if(Pgxp.CpuTracking){PgxpCpu.Lh(2,c.S0+86,c.V0);}
        _eag=c.V0;c.V0 = c.V0 + 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)1),c.V0,_eag);}
        e.WriteU16(c.S0 + 86u, (ushort)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.S0+86,c.V0);}
        _eah=c.V0;c.V0 = c.V0 & 65535u;if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,unchecked((ushort)65535),c.V0,_eah);}
        _eai=c.V0;c.V0 = (uint)(((int)(c.V0) < (int)(unchecked((uint)16))) ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Sltiu(2,2,unchecked((ushort)16),c.V0,_eai);}
        if (c.V0 != 0u) {
            goto L23;
        }
        c.V0 = 8u;if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        e.WriteU8(c.S0 + 5u, (byte)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S0+5,c.V0);}
        e.WriteU16(c.S0 + 86u, (ushort)(0u));
        if(Pgxp.CpuTracking){PgxpCpu.Sh(0,c.S0+86,0);}
        c.RA = 2148568712u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        CastlevaniaChronicles_main.func_80014754(c, m);
        // The low byte of that call's result, multiplied by 256, becomes the word at offset 88.
        _eaj=c.V0;c.V0 = c.V0 & 255u;if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,unchecked((ushort)255),c.V0,_eaj);}
        _eak=c.V0;c.V0 = (uint)(((int)(c.V0)) << (int)(unchecked((int)(8))));if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,unchecked((int)(8)),c.V0,_eak);}
        if ((int)c.V0 >= 0) {
            e.WriteU32(c.S0 + 88u, c.V0);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.S0+88,c.V0);}
        } else {
            e.WriteU32(c.S0 + 88u, c.V0);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.S0+88,c.V0);}
            _eal=c.V0;
            c.V0 = c.V0 + 255u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)255),c.V0,_eal);}
        }
        _eam=c.V0;c.V0 = (uint)((int)(c.V0) >> 8);if(Pgxp.CpuTracking){PgxpCpu.Sra(2,2,8,c.V0,_eam);}
        // Bytes up to 240 keep that value. Bytes from 241 to 255 are clamped by storing 61440,
        // which is 240 × 256; for example, 245 gives 62720, which is clamped to 61440. Offset 92
        // receives 48896 on both paths.
        _ean=c.V0;c.V0 = (uint)(((int)(c.V0) < 241) ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Slti(2,2,unchecked((short)241),c.V0,_ean);}
        if (c.V0 != 0u) {
            
            _eao=0u;c.V0 = _eao | 48896u;if(Pgxp.CpuTracking){PgxpCpu.Ori(2,0,unchecked((ushort)48896),c.V0,_eao);}
        } else {
            
            _eap=0u;c.V0 = _eap | 48896u;if(Pgxp.CpuTracking){PgxpCpu.Ori(2,0,unchecked((ushort)48896),c.V0,_eap);}
            _eaq=0u;c.V0 = _eaq | 61440u;if(Pgxp.CpuTracking){PgxpCpu.Ori(2,0,unchecked((ushort)61440),c.V0,_eaq);}
            e.WriteU32(c.S0 + 88u, c.V0);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.S0+88,c.V0);}
            _ear=0u;c.V0 = _ear | 48896u;if(Pgxp.CpuTracking){PgxpCpu.Ori(2,0,unchecked((ushort)48896),c.V0,_ear);}
        }
        c.V1 = 2147876864u;if(Pgxp.CpuTracking){PgxpCpu.Lui(3,c.V1);}
        e.WriteU32(c.S0 + 92u, c.V0);
        if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.S0+92,c.V0);}
        // Byte 6 becomes 1 when the word at offset 88 is below the signed word at 2147876864 −
        // 22520, and 0 otherwise. Then func_80015C88 runs with A0 = 7.
        c.V0 = e.ReadU32(c.S0 + 88u);if(Pgxp.CpuTracking){PgxpCpu.Lw(2,c.S0+88,c.V0);}
        {uint _address=c.V1 - 22520u;c.V1 = e.ReadU32(_address);if(Pgxp.CpuTracking){PgxpCpu.Lw(3,_address,c.V1);}}
        _eas = c.V0;_eat = c.V1;c.V0 = (uint)(((int)(_eas) < (int)(_eat)) ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Slt(2,2,3,c.V0,_eas,_eat);}
        if (c.V0 == 0u) {
            
            c.V0 = 1u;if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        } else {
            
            c.V0 = 1u;if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
            e.WriteU8(c.S0 + 6u, (byte)(c.V0));
            if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S0+6,c.V0);}
            goto L14;
        }
        e.WriteU8(c.S0 + 6u, (byte)(0u));
        if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S0+6,0);}
        L14:
        c.A0 = 7u;if(Pgxp.CpuTracking){PgxpCpu.Const(4,c.A0);}
        c.RA = 2148568812u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        CastlevaniaChronicles_main.func_80015C88(c, m);
        goto L23;
        L15:
        c.A0 = c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.RA = 2148568828u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80105B5C(c, m);
        goto L23;
        L16:
        c.A0 = c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.RA = 2148568844u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80105C94(c, m);
        goto L23;
        L17:
        c.A0 = c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.RA = 2148568860u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80105FA8(c, m);
        goto L23;
        // The timer counts up to 128. Then byte 3 is set to 3 and byte 16 to 1, halfwords 18, 20
        // and 22 are set to −8, −40 and 40, halfword 24 to 88, the timer is cleared and the state
        // advances.
        L18:
        c.V0 = e.ReadU16(c.S0 + 86u);if(Pgxp.CpuTracking){PgxpCpu.Lh(2,c.S0+86,c.V0);}
        _eau=c.V0;c.V0 = c.V0 + 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)1),c.V0,_eau);}
        e.WriteU16(c.S0 + 86u, (ushort)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.S0+86,c.V0);}
        _eav=c.V0;c.V0 = c.V0 & 65535u;if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,unchecked((ushort)65535),c.V0,_eav);}
        _eaw=c.V0;c.V0 = (uint)(((int)(c.V0) < (int)(unchecked((uint)128))) ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Sltiu(2,2,unchecked((ushort)128),c.V0,_eaw);}
        if (c.V0 != 0u) {
            
            c.V1 = 88u;if(Pgxp.CpuTracking){PgxpCpu.Const(3,c.V1);}
            goto L23;
        }
        c.V1 = 88u;if(Pgxp.CpuTracking){PgxpCpu.Const(3,c.V1);}
        c.V0 = 3u;if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        e.WriteU8(c.S0 + 3u, (byte)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S0+3,c.V0);}
        c.V0 = 1u;if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        e.WriteU8(c.S0 + 16u, (byte)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S0+16,c.V0);}
        c.V0 = unchecked((uint)-8);if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        e.WriteU16(c.S0 + 18u, (ushort)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.S0+18,c.V0);}
        c.V0 = unchecked((uint)-40);if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        e.WriteU16(c.S0 + 20u, (ushort)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.S0+20,c.V0);}
        c.V0 = 40u;if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        e.WriteU16(c.S0 + 22u, (ushort)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.S0+22,c.V0);}
        c.V0 = e.ReadU8(c.S0 + 5u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
        e.WriteU16(c.S0 + 86u, (ushort)(0u));
        if(Pgxp.CpuTracking){PgxpCpu.Sh(0,c.S0+86,0);}
        e.WriteU16(c.S0 + 24u, (ushort)(c.V1));
        if(Pgxp.CpuTracking){PgxpCpu.Sh(3,c.S0+24,c.V1);}
        // This is the shared exit for L0, L8 and L18, which adds one to the state held in V0; L20
        // writes it back to offset 5.
        L19:
        _eax=c.V0;c.V0 = c.V0 + 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)1),c.V0,_eax);}
        L20:
        e.WriteU8(c.S0 + 5u, (byte)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S0+5,c.V0);}
        goto L23;
        L21:
        c.A0 = c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.RA = 2148568972u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_801060A8(c, m);
        goto L23;
        L22:
        c.A0 = c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
        c.RA = 2148568988u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_801051D0(c, m);
    }
        // Restores RA and S0 and releases the 48-byte frame, for the cases from L0 to L22 and for
        // states of 18 or more.
        L23:
        c.RA = e.ReadU32(c.SP + 44u);if(Pgxp.CpuTracking){PgxpCpu.Lw(31,c.SP+44,c.RA);}
        c.S0 = e.ReadU32(c.SP + 40u);if(Pgxp.CpuTracking){PgxpCpu.Lw(16,c.SP+40,c.S0);}
        uint _eay=c.SP;c.SP += 48u;if(Pgxp.CpuTracking){PgxpCpu.Addi(29,29,unchecked((short)(48)),c.SP,_eay);}
        return;
        // Works in a 176-byte frame. It copies 84 bytes, which is three 28-byte records, from
        // 2148532224 + 2064 to SP+56, moving 16 bytes per pass over five passes and then one final
        // word.
        L24:
        uint _eaz=c.SP;c.V1 = (uint)(_eaz) + (uint)(56u);if(Pgxp.CpuTracking){PgxpCpu.Addi(3,29,unchecked((short)(56)),c.V1,_eaz);}
        c.V0 = 2148532224u;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        uint _eba=c.V0;c.V0 = c.V0 + 2064u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)2064),c.V0,_eba);}
        uint _ebb=c.V0;c.A0 = c.V0 + 80u;if(Pgxp.CpuTracking){PgxpCpu.Addi(4,2,unchecked((short)80),c.A0,_ebb);}
        uint _ebc,_ebd;
        do {
            Interrupts.Poll(c, m);
            c.T0 = e.ReadU32(c.V0 + 0u);if(Pgxp.CpuTracking){PgxpCpu.Lw(8,c.V0+0,c.T0);}
            c.T1 = e.ReadU32(c.V0 + 4u);if(Pgxp.CpuTracking){PgxpCpu.Lw(9,c.V0+4,c.T1);}
            c.T2 = e.ReadU32(c.V0 + 8u);if(Pgxp.CpuTracking){PgxpCpu.Lw(10,c.V0+8,c.T2);}
            c.T3 = e.ReadU32(c.V0 + 12u);if(Pgxp.CpuTracking){PgxpCpu.Lw(11,c.V0+12,c.T3);}
            e.WriteU32(c.V1 + 0u, c.T0);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(8,c.V1+0,c.T0);}
            e.WriteU32(c.V1 + 4u, c.T1);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(9,c.V1+4,c.T1);}
            e.WriteU32(c.V1 + 8u, c.T2);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(10,c.V1+8,c.T2);}
            e.WriteU32(c.V1 + 12u, c.T3);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(11,c.V1+12,c.T3);}
            _ebc=c.V0;c.V0 = c.V0 + 16u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)16),c.V0,_ebc);}
            if (c.V0 == c.A0) {
                break;
            }
            _ebd=c.V1;c.V1 = c.V1 + 16u;if(Pgxp.CpuTracking){PgxpCpu.Addi(3,3,unchecked((short)16),c.V1,_ebd);}
        } while (true);
        uint _ebe=c.V1;c.V1 = c.V1 + 16u;if(Pgxp.CpuTracking){PgxpCpu.Addi(3,3,unchecked((short)16),c.V1,_ebe);}
        // func_80028638 receives the words at offsets 88 and 92 of the object in A1, and the stack
        // slots SP+144 and SP+148 in A2 and A3. The loop below adds halfwords read from those two
        // slots to each record's positions.
        uint _ebf=c.SP;c.A2 = (uint)(_ebf) + (uint)(144u);if(Pgxp.CpuTracking){PgxpCpu.Addi(6,29,unchecked((short)(144)),c.A2,_ebf);}
        c.T0 = e.ReadU32(c.V0 + 0u);if(Pgxp.CpuTracking){PgxpCpu.Lw(8,c.V0+0,c.T0);}
        e.WriteU32(c.V1 + 0u, c.T0);
        if(Pgxp.CpuTracking){PgxpCpu.Sw(8,c.V1+0,c.T0);}
        c.A0 = e.ReadU32(c.A1 + 88u);if(Pgxp.CpuTracking){PgxpCpu.Lw(4,c.A1+88,c.A0);}
        {uint _address=c.A1 + 92u;c.A1 = e.ReadU32(_address);if(Pgxp.CpuTracking){PgxpCpu.Lw(5,_address,c.A1);}}
        uint _ebg=c.SP;c.A3 = (uint)(_ebg) + (uint)(148u);if(Pgxp.CpuTracking){PgxpCpu.Addi(7,29,unchecked((short)(148)),c.A3,_ebg);}
        c.RA = 2148569188u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        CastlevaniaChronicles_main.func_80028638(c, m);
        // When the byte at 2147876864 − 28093 is nonzero, the word at SP+148 is lowered by 3
        // before use.
        c.V0 = 2147876864u;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
        c.V0 = e.ReadU8(c.V0 - 28093u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
        uint _ebh,_ebi,_ebj;
        if (c.V0 == 0u) {
            
            _ebh=c.SP;c.S2 = (uint)(_ebh) + (uint)(56u);if(Pgxp.CpuTracking){PgxpCpu.Addi(18,29,unchecked((short)(56)),c.S2,_ebh);}
        } else {
            
            _ebi=c.SP;c.S2 = (uint)(_ebi) + (uint)(56u);if(Pgxp.CpuTracking){PgxpCpu.Addi(18,29,unchecked((short)(56)),c.S2,_ebi);}
            c.V0 = e.ReadU32(c.SP + 148u);if(Pgxp.CpuTracking){PgxpCpu.Lw(2,c.SP+148,c.V0);}
            _ebj=c.V0;c.V0 = c.V0 - 3u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)(-3)),c.V0,_ebj);}
            e.WriteU32(c.SP + 148u, c.V0);
            if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.SP+148,c.V0);}
        }
        // S2 walks the records from their byte 0 and S0 from their byte 20, so S0−16, −12, −8, −4,
        // 0 and +4 reach bytes 4, 8, 12, 16, 20 and 24 of each record. The block at SP+16 gets its
        // word at 16 set to 64 and its halfword at 28 set to 26 once, before the loop.
        c.S1 = 0u;if(Pgxp.CpuTracking){PgxpCpu.Move(17,0,c.S1);}
        uint _ebk=c.SP;c.S0 = (uint)(_ebk) + (uint)(76u);if(Pgxp.CpuTracking){PgxpCpu.Addi(16,29,unchecked((short)(76)),c.S0,_ebk);}
        c.V0 = 64u;if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        e.WriteU32(c.SP + 16u, c.V0);
        if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.SP+16,c.V0);}
        c.V0 = 26u;if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
        e.WriteU16(c.SP + 28u, (ushort)(c.V0));
        if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.SP+28,c.V0);}
        uint _ebl=c.SP;c.A0 = (uint)(_ebl) + (uint)(16u);if(Pgxp.CpuTracking){PgxpCpu.Addi(4,29,unchecked((short)(16)),c.A0,_ebl);}
        uint _ebm,_ebn,_ebo,_ebp,_ebq,_ebr,_ebs,_ebt,_ebu,_ebv,_ebw;
        // Runs three passes, one per record. Each pass fills the block's fields and calls
        // GsSortFastSprite with A0 = SP+16, A1 = S3 and A2 = 13; A0 is set again after each call.
        do {
            Interrupts.Poll(c, m);
            c.V0 = 992u;if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
            e.WriteU16(c.SP + 32u, (ushort)(c.V0));
            if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.SP+32,c.V0);}
            c.V0 = e.ReadU16(c.S0 + 4u);if(Pgxp.CpuTracking){PgxpCpu.Lh(2,c.S0+4,c.V0);}
            c.A1 = c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(5,19,c.A1);}
            e.WriteU16(c.SP + 34u, (ushort)(c.V0));
            if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.SP+34,c.V0);}
            c.V0 = e.ReadU8(c.S2 + 0u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
            c.A2 = 13u;if(Pgxp.CpuTracking){PgxpCpu.Const(6,c.A2);}
            e.WriteU8(c.SP + 30u, (byte)(c.V0));
            if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.SP+30,c.V0);}
            c.V0 = e.ReadU8(c.S0 - 16u);if(Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
            _ebm=c.S1;c.S1 = c.S1 + 1u;if(Pgxp.CpuTracking){PgxpCpu.Addi(17,17,unchecked((short)1),c.S1,_ebm);}
            e.WriteU8(c.SP + 31u, (byte)(c.V0));
            if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.SP+31,c.V0);}
            c.V0 = e.ReadU16(c.S0 - 12u);if(Pgxp.CpuTracking){PgxpCpu.Lh(2,c.S0-12,c.V0);}
            // SP+20 gets record byte 8 − 20 plus the value at SP+144, and SP+22 gets record byte
            // 12 + 160 plus the value at SP+148. For example, record values 100 and 50 with
            // offsets 8 and 4 give 88 and 214.
            c.V1 = e.ReadU16(c.SP + 144u);if(Pgxp.CpuTracking){PgxpCpu.Lh(3,c.SP+144,c.V1);}
            _ebn=c.V0;c.V0 = c.V0 - 20u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)(-20)),c.V0,_ebn);}
            _ebo=c.V1;_ebp=c.V0;c.V1 = ((uint)(_ebo) + (uint)(_ebp));if(Pgxp.CpuTracking){PgxpCpu.Add(3,3,2,c.V1,_ebo,_ebp);}
            e.WriteU16(c.SP + 20u, (ushort)(c.V1));
            if(Pgxp.CpuTracking){PgxpCpu.Sh(3,c.SP+20,c.V1);}
            c.V0 = e.ReadU16(c.S0 - 8u);if(Pgxp.CpuTracking){PgxpCpu.Lh(2,c.S0-8,c.V0);}
            c.V1 = e.ReadU16(c.SP + 148u);if(Pgxp.CpuTracking){PgxpCpu.Lh(3,c.SP+148,c.V1);}
            _ebq=c.V0;c.V0 = c.V0 + 160u;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,unchecked((short)160),c.V0,_ebq);}
            _ebr=c.V1;_ebs=c.V0;c.V1 = ((uint)(_ebr) + (uint)(_ebs));if(Pgxp.CpuTracking){PgxpCpu.Add(3,3,2,c.V1,_ebr,_ebs);}
            e.WriteU16(c.SP + 22u, (ushort)(c.V1));
            if(Pgxp.CpuTracking){PgxpCpu.Sh(3,c.SP+22,c.V1);}
            c.V0 = e.ReadU16(c.S0 - 4u);if(Pgxp.CpuTracking){PgxpCpu.Lh(2,c.S0-4,c.V0);}
            // Both record cursors step by the 28-byte stride before the call, ready for the next
            // pass.
            _ebt=c.S2;c.S2 = c.S2 + 28u;if(Pgxp.CpuTracking){PgxpCpu.Addi(18,18,unchecked((short)28),c.S2,_ebt);}
            e.WriteU16(c.SP + 24u, (ushort)(c.V0));
            if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.SP+24,c.V0);}
            c.V0 = e.ReadU16(c.S0 + 0u);if(Pgxp.CpuTracking){PgxpCpu.Lh(2,c.S0+0,c.V0);}
            _ebu=c.S0;c.S0 = c.S0 + 28u;if(Pgxp.CpuTracking){PgxpCpu.Addi(16,16,unchecked((short)28),c.S0,_ebu);}
            e.WriteU16(c.SP + 26u, (ushort)(c.V0));
            if(Pgxp.CpuTracking){PgxpCpu.Sh(2,c.SP+26,c.V0);}
            c.RA = 2148569364u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            _ebv=c.S1;
            c.V0 = (uint)(((int)(c.S1) < (int)(unchecked((uint)3))) ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Slti(2,17,unchecked((short)3),c.V0,_ebv);}
            if (c.V0 == 0u) {
                break;
            }
            _ebw=c.SP;c.A0 = (uint)(_ebw) + (uint)(16u);if(Pgxp.CpuTracking){PgxpCpu.Addi(4,29,unchecked((short)(16)),c.A0,_ebw);}
        } while (true);
        uint _ebx=c.SP;c.A0 = (uint)(_ebx) + (uint)(16u);if(Pgxp.CpuTracking){PgxpCpu.Addi(4,29,unchecked((short)(16)),c.A0,_ebx);}
        goto L32;
        // These cases pass S3 in A0 to one helper and then leave through L32.
        L25:
        c.A0 = c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4,19,c.A0);}
        c.RA = 2148569392u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80106D08(c, m);
        goto L32;
        L26:
        c.A0 = c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4,19,c.A0);}
        c.RA = 2148569408u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80106F74(c, m);
        goto L32;
        L27:
        c.A0 = c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4,19,c.A0);}
        c.RA = 2148569424u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80107100(c, m);
        goto L32;
        L28:
        c.A0 = c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4,19,c.A0);}
        c.RA = 2148569440u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_801073B0(c, m);
        goto L32;
        L29:
        c.A0 = c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4,19,c.A0);}
        c.RA = 2148569456u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_801076BC(c, m);
        goto L32;
        L30:
        c.A0 = c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4,19,c.A0);}
        c.RA = 2148569472u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80107BE8(c, m);
        goto L32;
        L31:
        c.A0 = c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4,19,c.A0);}
        c.RA = 2148569488u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
        func_80107F04(c, m);
        
        // Restores RA and S0 through S3 from SP+152..168 and releases 176 bytes, matching the
        // frame layout the L24 to L31 cases use.
        L32:
        c.RA = e.ReadU32(c.SP + 168u);if(Pgxp.CpuTracking){PgxpCpu.Lw(31,c.SP+168,c.RA);}
        c.S3 = e.ReadU32(c.SP + 164u);if(Pgxp.CpuTracking){PgxpCpu.Lw(19,c.SP+164,c.S3);}
        c.S2 = e.ReadU32(c.SP + 160u);if(Pgxp.CpuTracking){PgxpCpu.Lw(18,c.SP+160,c.S2);}
        c.S1 = e.ReadU32(c.SP + 156u);if(Pgxp.CpuTracking){PgxpCpu.Lw(17,c.SP+156,c.S1);}
        c.S0 = e.ReadU32(c.SP + 152u);if(Pgxp.CpuTracking){PgxpCpu.Lw(16,c.SP+152,c.S0);}
        uint _eby=c.SP;c.SP += 176u;if(Pgxp.CpuTracking){PgxpCpu.Addi(29,29,unchecked((short)(176)),c.SP,_eby);}
    return;
}
}
