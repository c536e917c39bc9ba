/*
 * Scans and fills 48-byte records for the ending code, using guest MIPS registers held in
 * CpuContext and guest memory reached through PSMemory. func_80104CF0_ending runs one step of a
 * search: each call moves A0 on by one record and bumps the V1 count, and it hands control back to
 * func_80104CEC until the count reaches 80. When A0 differs from V0 it instead fills the record at
 * index A0 from a table at 0x80112BC0, mixing constants with masked results of repeated
 * func_80014754 calls and two halfwords from func_8001468C. func_80104D10_ending routes on whether
 * A0 holds -1, the value the search leaves when it runs out.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        /// <summary>
        /// Returns through a 32-byte stack frame whose saved RA and S0 sit at SP+28 and SP+24, so
        /// SP must point at that frame on entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104CF0_ending(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            // A match between V0 and A1 ends the step and hands the same register state to
            // func_80104C94.
            if (c.V0 == c.A1) { func_80104C94(c, m); return; }
            {uint dzp=c.V1;
            // V1 counts the records stepped over; each Pgxp call below mirrors its operation to
            // precision tracking, naming MIPS registers by number (2 V0, 3 V1, 4 A0, 16 S0, 29 SP,
            // 31 RA).
            c.V1+=1;
            if(Pgxp.CpuTracking){PgxpCpu.Addi(3,3,1,c.V1,dzp);}}
            {uint dzq=c.V1;
            c.V0=(uint)(((int)c.V1 < 80) ? 1 : 0);
            if(Pgxp.CpuTracking){PgxpCpu.Slti(2,3,80,c.V0,dzq);}}
            // Signed test: a count going from 78 to 79 keeps looping, while 79 to 80 leaves the
            // loop, so at most 80 records are stepped.
            if (c.V0 != 0u)
            {
                {uint dzr=c.A0;
                // 48 is the record stride, matching the index scaling used to address the table
                // below.
                c.A0+=48;
                if(Pgxp.CpuTracking){PgxpCpu.Addi(4,4,48,c.A0,dzr);}}
                func_80104CEC(c, m); return;
            }
            else
            {
                {uint dzs=c.A0;
                c.A0+=48;
                if(Pgxp.CpuTracking){PgxpCpu.Addi(4,4,48,c.A0,dzs);}}
                // After the search runs out, A0 and V0 both become 0xFFFFFFFF, so the equality
                // test below takes its first branch and only V1 is set to 0xFFFFFFFE.
                c.A0 = 0xFFFFFFFF;
                if(Pgxp.CpuTracking){PgxpCpu.Const(4,c.A0);}
                c.V0 = 0xFFFFFFFF;
                if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
            }
            if (c.A0 == c.V0)
            {
                {uint dzt=c.A0;
                c.V1=c.A0<<1;
                if(Pgxp.CpuTracking){PgxpCpu.Sll(3,4,1,c.V1,dzt);}}
            }
            else
            {
                {uint dzu=c.A0;
                // These three steps scale the index by 48: A0*2 plus A0 gives 3*A0, shifted by 4
                // gives 48*A0; index 2 gives offset 96.
                c.V1=c.A0<<1;
                if(Pgxp.CpuTracking){PgxpCpu.Sll(3,4,1,c.V1,dzu);}}
                {uint dzv=c.V1;
                uint dzW=c.A0;
                c.V1=c.V1 + c.A0;
                if(Pgxp.CpuTracking){PgxpCpu.Add(3,3,4,c.V1,dzv,dzW);}}
                {uint dzX=c.V1;
                c.V1<<=4;
                if(Pgxp.CpuTracking){PgxpCpu.Sll(3,3,4,c.V1,dzX);}}
                c.V0 = 0x80110000;
                if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                {uint dzY=c.V0;
                c.V0+=11200;
                if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,11200,c.V0,dzY);}}
                {uint dzZ=c.V1;
                uint dAa=c.V0;
                // S0 now points at record A0 of the table at 0x80112BC0 and stays on it across the
                // calls below.
                c.S0=c.V1 + c.V0;
                if(Pgxp.CpuTracking){PgxpCpu.Add(16,3,2,c.S0,dzZ,dAa);}}
                c.V0 = 3u;
                if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                _m.WriteU8(c.S0+0, (byte)c.V0);
                if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S0,c.V0);}
                // RA holds the address the MIPS call would return to, so the callee sees the
                // register state the original call left.
                c.RA = 0x80104D3C;
                if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                CastlevaniaChronicles_main.func_80014754(c, m);
                {uint dAb=c.V0;
                // (V0 & 15) - 8 - 24 spans -32..-17 and moves into the upper halfword; a masked
                // value of 5 gives -27, stored as 0xFFE50000.
                c.V1=c.V0&15;
                if(Pgxp.CpuTracking){PgxpCpu.Andi(3,2,15,c.V1,dAb);}}
                {uint dAc=c.V1;
                c.V1-=8;
                if(Pgxp.CpuTracking){PgxpCpu.Addi(3,3,-8,c.V1,dAc);}}
                {uint dAd=c.V1;
                c.V1-=24;
                if(Pgxp.CpuTracking){PgxpCpu.Addi(3,3,-24,c.V1,dAd);}}
                {uint dAe=c.V1;
                c.V0=c.V1<<16;
                if(Pgxp.CpuTracking){PgxpCpu.Sll(2,3,16,c.V0,dAe);}}
                _m.WriteU32(c.S0+8,c.V0);
                if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.S0+8,c.V0);}
                c.RA = 0x80104D54;
                if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                CastlevaniaChronicles_main.func_80014754(c, m);
                {uint dAf=c.V0;
                c.V1=c.V0&15;
                if(Pgxp.CpuTracking){PgxpCpu.Andi(3,2,15,c.V1,dAf);}}
                {uint dAg=c.V1;
                // (V0 & 15) + 120 spans 120..135, again stored in the upper halfword at offset 12.
                c.V1+=120;
                if(Pgxp.CpuTracking){PgxpCpu.Addi(3,3,120,c.V1,dAg);}}
                {uint dAh=c.V1;
                c.V0=c.V1<<16;
                if(Pgxp.CpuTracking){PgxpCpu.Sll(2,3,16,c.V0,dAh);}}
                _m.WriteU32(c.S0+12,c.V0);
                if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.S0+12,c.V0);}
                c.RA = 0x80104D68;
                if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                CastlevaniaChronicles_main.func_80014754(c, m);
                {uint dAi=c.V0;
                // A0 becomes (V0 & 15) + 40, range 40..55; it is both stored at offset 4 and
                // passed to func_8001468C along with pointers to the stack slots SP+16 and SP+18.
                c.A0=c.V0&15;
                if(Pgxp.CpuTracking){PgxpCpu.Andi(4,2,15,c.A0,dAi);}}
                {uint dAj=c.A0;
                c.A0+=40;
                if(Pgxp.CpuTracking){PgxpCpu.Addi(4,4,40,c.A0,dAj);}}
                {uint dAk=c.SP;
                c.A1=c.SP + 16;
                if(Pgxp.CpuTracking){PgxpCpu.Addi(5,29,16,c.A1,dAk);}}
                {uint dAl=c.SP;
                c.A2=c.SP + 18;
                if(Pgxp.CpuTracking){PgxpCpu.Addi(6,29,18,c.A2,dAl);}}
                _m.WriteU16(c.S0+4,(ushort)c.A0);
                if(Pgxp.CpuTracking){PgxpCpu.Sh(4,c.S0+4,c.A0);}
                c.RA = 0x80104D80;
                if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                CastlevaniaChronicles_main.func_8001468C(c, m);
                // The two halfwords at SP+16 and SP+18 are read back after func_8001468C,
                // sign-extended, doubled and stored at offsets 16 and 20.
                c.V1 = (uint)(short)(ushort)_m.ReadU16(c.SP+16);
                if(Pgxp.CpuTracking){PgxpCpu.Lh(3,c.SP+16,c.V1);}
                _m.WriteU32(c.S0+24,(uint)0);
                if(Pgxp.CpuTracking){PgxpCpu.Sw(0,c.S0+24,0u);}
                {uint dAm=c.V1;
                c.V1=c.V1<<1;
                if(Pgxp.CpuTracking){PgxpCpu.Sll(3,3,1,c.V1,dAm);}}
                _m.WriteU32(c.S0+16,c.V1);
                if(Pgxp.CpuTracking){PgxpCpu.Sw(3,c.S0+16,c.V1);}
                c.V1 = (uint)(short)(ushort)_m.ReadU16(c.SP+18);
                if(Pgxp.CpuTracking){PgxpCpu.Lh(3,c.SP+18,c.V1);}
                c.V0 = 6u;
                if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                _m.WriteU32(c.S0+40,(uint)c.V0);
                if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.S0+40,c.V0);}
                {uint dAn=c.V1;
                c.V1=c.V1<<1;
                if(Pgxp.CpuTracking){PgxpCpu.Sll(3,3,1,c.V1,dAn);}}
                _m.WriteU32(c.S0+20,c.V1);
                if(Pgxp.CpuTracking){PgxpCpu.Sw(3,c.S0+20,c.V1);}
                c.RA = 0x80104DA8;
                if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                CastlevaniaChronicles_main.func_80014754(c, m);
                {uint dAo=c.V0;
                c.V0=c.V0&3;
                if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,3,c.V0,dAo);}}
                {uint dAp=c.V0;
                // Masked values 0..3 minus one give -1..2; the clamp below turns -1 into 0, so
                // offset 32 receives 0, 0, 1 or 2.
                c.V1=c.V0-1;
                if(Pgxp.CpuTracking){PgxpCpu.Addi(3,2,-1,c.V1,dAp);}}
                if ((int)(c.V1) < 0)
                {
                    c.V1 = 0u;
                    if(Pgxp.CpuTracking){PgxpCpu.Move(3,0,c.V1);}
                }
                _m.WriteU32(c.S0+32,(uint)c.V1);
                if(Pgxp.CpuTracking){PgxpCpu.Sw(3,c.S0+32,c.V1);}
                // Offset 1 is cleared while offset 0 holds 3, both as single bytes.
                _m.WriteU8(c.S0+1, (byte)0);
                if(Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S0+1,0u);}
                c.RA = 0x80104DC8;
                if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                CastlevaniaChronicles_main.func_80014754(c, m);
                {uint dAq=c.V0;
                c.V0=c.V0&63;
                if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,63,c.V0,dAq);}}
                {uint dAr=c.V0;
                // (V0 & 63) + 704 spans 704..767 for offset 36, beside the fixed 304 at offset 44.
                c.V0+=704;
                if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,704,c.V0,dAr);}}
                _m.WriteU32(c.S0+36,(uint)c.V0);
                if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.S0+36,c.V0);}
                c.V0 = 304u;
                if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                _m.WriteU32(c.S0+44,(uint)c.V0);
                if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.S0+44,c.V0);}
                c.RA = 0x80104DE0;
                if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                CastlevaniaChronicles_main.func_80014754(c, m);
                {uint dAs=c.V0;
                c.V0=c.V0&31;
                if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,31,c.V0,dAs);}}
                {uint dAt=c.V0;
                // (V0 & 31) + 32 spans 32..63 and is the last field written, at offset 28.
                c.V0+=32;
                if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,32,c.V0,dAt);}}
                _m.WriteU32(c.S0+28,(uint)c.V0);
                if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.S0+28,c.V0);}
            }
            // Both branches end here, restoring RA and S0 and releasing 32 bytes of stack.
            c.RA = _m.ReadU32(c.SP+28);
            if(Pgxp.CpuTracking){PgxpCpu.Lw(31,c.SP+28,c.RA);}
            c.S0 = _m.ReadU32(c.SP+24);
            if(Pgxp.CpuTracking){PgxpCpu.Lw(16,c.SP+24,c.S0);}
            {uint dAu=c.SP;
            c.SP+=32;
            if(Pgxp.CpuTracking){PgxpCpu.Addi(29,29,32,c.SP,dAu);}}
        }
        /// <summary>
        /// Jumps to guest code at 0x80104DEC when A0 is -1, the value the search above leaves when
        /// no record matches, and otherwise to 0x80104D18; each target runs through the dispatcher
        /// and this method returns straight after.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104D10_ending(CpuContext c, IMemory m)
        {
            c.V0 = 0xFFFFFFFF;
            if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
            if (c.A0 == c.V0) { RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80104DEC); return; }
            else
            {
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80104D18); return;
            }
        }
    }
}
