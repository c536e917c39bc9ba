/*
 * Walks 84 entries spaced 180 bytes apart, starting at the address in A0. For each entry whose
 * byte at offset 4 is 1, it counts a byte down and then dispatches on a type byte through a word
 * table in emulated memory. Each table word is an absolute address that the switch maps to a label
 * here, so a type can run a direct call, a call through Dispatcher, or one of the inline blocks
 * further down. Those inline blocks update the entry and a group of shared halfwords and words
 * below 0x80120000, then finish through func_801067A4, func_80106880 and func_80104854. The loop
 * keeps its state in S0 to S3, which are saved in a 40-byte frame on entry and reloaded on exit.
 * When Pgxp.CpuTracking is on, most register and memory steps are mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {

        /// <summary>
        /// Expects A0 to hold the address of the first of 84 consecutive 180-byte entries, and c.SP
        /// to point at usable stack in the emulated memory. No value is returned in V0. The
        /// caller's S0 to S3 and RA come back unchanged only on the path that leaves through the
        /// counter exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801034D0_stage7(CpuContext c, IMemory m)
        {
            // Every byte, halfword and word access below goes through PSMemory. Passing any other
            // IMemory makes this cast throw InvalidCastException before any state changes.
            PSMemory psmem = (PSMemory)m;
            // The old SP is kept so the tracker can be given both the new and the previous value
            // of register 29.
            uint prev = c.SP;
            c.SP = c.SP - 40;
            // Tracker calls use MIPS register numbers: 29 is SP, 31 RA, 16 to 20 S0 to S4, 2 and 3
            // V0 and V1, 4 to 7 A0 to A3, 8 T0 and 0 the zero register. Each call gets the new
            // value and, where the operation reads a register, the old one.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, prev);
            // The caller's S0 goes to SP+16. S2, S3, S1 and RA follow at +24, +28, +20 and +32,
            // and the exit path reads them back from those same slots.
            psmem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 becomes the base of the current entry. It starts at the A0 argument and moves by
            // 180 per entry.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            psmem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // S2 counts entries handled so far. The loop ends once it reaches 84.
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            // V0 becomes 0x80100000. Adding 120 below puts S3 at 0x80100078, the start of the word
            // table that the type byte indexes.
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            psmem.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            // The prev variables keep a register's value from before an update so the tracker sees
            // both sides. They have no other use.
            uint prev_1 = c.V0;
            c.S3 = c.V0 + 120;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 120, c.S3, prev_1);
            psmem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            uint prev_2 = c.S0;
            // S1 stays one byte past S0, so S1+3, S1+6 and S1+0 reach entry offsets 4, 7 and 1.
            // Both move by 180 per entry, which keeps that gap at 1.
            c.S1 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, 1, c.S1, prev_2);
            // RA is saved because every handler call below reloads it.
            psmem.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
            // Loop head, run once per entry. Interrupts are polled before the entry's bytes are
            // read.
            L_8010350C:
            Interrupts.Poll(c, m);
            // Entry offset 4 must be exactly 1. Any other value skips the entry and leaves its
            // countdown and type untouched.
            c.V1 = psmem.ReadU8(c.S1 + 3);
            // After a byte load the tracker is told to invalidate the destination register; no
            // load is recorded.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A mismatch goes to L_801036E4, which only advances S1 and then counts the entry.
            if (c.V1 != c.V0) goto L_801036E4;
            // The byte at entry offset 7 counts down and stops at zero. A nonzero value is
            // decremented and stored; zero is left alone. For example, 3 becomes 2, while 0 stays
            // 0.
            c.V0 = psmem.ReadU8(c.S1 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0) goto L_80103544;
            // Zero path: V0 is decremented to 0xFFFFFFFF in the register only. Nothing is written
            // back, so the byte stays 0.
            uint prev_3 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev_3);
            goto L_80103550;
            L_80103544:
            uint prev_4 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev_4);
            // Only the low byte of V0 is stored, so this path always writes back a value from 0 to
            // 254.
            psmem.WriteU8(c.S1 + 6, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
            L_80103550:
            c.V0 = psmem.ReadU8(c.S1 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint prev_5 = c.V0;
            c.V1 = c.V0 - 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -16, c.V1, prev_5);
            uint prev_6 = c.V1;
            // The unsigned compare also rejects types below 16, because they wrap to very large
            // values. For example, type 15 gives 0xFFFFFFFF and type 170 gives 154, so both skip
            // the entry.
            c.V0 = (uint)((c.V1 < 154U) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 154, c.V0, prev_6);
            // Out-of-range types still shift V0, but control goes to the shared skip at
            // L_801036E4.
            if (c.V0 != 0) goto L_801035B0;
            uint prev_7 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev_7);
            goto L_801036E4;
            L_801035B0:
            uint prev_8 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev_8);
            uint prev_9 = c.V0;
            uint prev_10 = c.S3;
            c.V0 = prev_9 + prev_10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, prev_9, prev_10);
            uint address1 = c.V0;
            // The loaded word is an absolute address that picks the handler for this type. The
            // tracker records it as a word load.
            c.V0 = psmem.ReadU32(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
            // Each known address maps to a label in this method. Addresses from 0x80103784 on lead
            // into the second loop's handlers and the inline blocks that follow it, so a table
            // word can send control straight into them.
            switch (c.V0)
            {
                case 0x8010354C: goto L_8010354C;
                case 0x8010355C: goto L_8010355C;
                case 0x8010356C: goto L_8010356C;
                case 0x8010357C: goto L_8010357C;
                case 0x8010358C: goto L_8010358C;
                case 0x8010359C: goto L_8010359C;
                case 0x801035AC: goto L_801035AC;
                case 0x801035BC: goto L_801035BC;
                case 0x801035CC: goto L_801035CC;
                case 0x801035DC: goto L_801035DC;
                case 0x801035EC: goto L_801035EC;
                case 0x801035FC: goto L_801035FC;
                case 0x8010360C: goto L_8010360C;
                case 0x8010361C: goto L_8010361C;
                case 0x8010362C: goto L_8010362C;
                case 0x8010363C: goto L_8010363C;
                case 0x8010364C: goto L_8010364C;
                case 0x8010365C: goto L_8010365C;
                case 0x8010366C: goto L_8010366C;
                case 0x8010367C: goto L_8010367C;
                case 0x8010368C: goto L_8010368C;
                case 0x8010369C: goto L_8010369C;
                case 0x801036AC: goto L_801036AC;
                case 0x801036BC: goto L_801036BC;
                case 0x801036CC: goto L_801036CC;
                case 0x801036DC: goto L_801036DC;
                case 0x801036E4: goto L_801036E4;
                case 0x80103784: goto L_80103784;
                case 0x80103798: goto L_80103798;
                case 0x801037AC: goto L_801037AC;
                case 0x801037C0: goto L_801037C0;
                case 0x801037D4: goto L_801037D4;
                case 0x801037E8: goto L_801037E8;
                case 0x801037FC: goto L_801037FC;
                case 0x80103810: goto L_80103810;
                case 0x80103824: goto L_80103824;
                case 0x80103838: goto L_80103838;
                case 0x8010384C: goto L_8010384C;
                case 0x80103860: goto L_80103860;
                case 0x80103874: goto L_80103874;
                case 0x80103888: goto L_80103888;
                case 0x8010389C: goto L_8010389C;
                case 0x801038B0: goto L_801038B0;
                case 0x801038C4: goto L_801038C4;
                case 0x801038D8: goto L_801038D8;
                case 0x801038EC: goto L_801038EC;
                case 0x80103900: goto L_80103900;
                case 0x80103914: goto L_80103914;
                case 0x80103928: goto L_80103928;
                case 0x8010393C: goto L_8010393C;
                case 0x80103950: goto L_80103950;
                case 0x8010395C: goto L_8010395C;
                case 0x80103EF0: goto L_80103EF0;
                case 0x8010418C: goto L_8010418C;
                case 0x801042DC: goto L_801042DC;
                case 0x8010436C: goto L_8010436C;
                case 0x801043D4: goto L_801043D4;
                case 0x801044F0: goto L_801044F0;
                case 0x80104618: goto L_80104618;
                // An address with no label here goes to Dispatcher.Call with the same context. The
                // method returns as soon as that call comes back, without visiting the remaining
                // entries.
                default: Dispatcher.Call(c, m, c.V0); return;
            }
            // Each handler for this table passes the entry base in A0, loads RA, makes one call,
            // advances S1 by 180 and joins the shared counter step. The handlers down to
            // L_801036DC differ only in which function they call.
            L_8010354C:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // RA is loaded before each call so the callee finds a fixed return value in the
            // context. Any callee that saves and restores RA sees exactly this value.
            c.RA = 2148545876;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The loop needs S0 to S3 to be unchanged when a callee returns, as the saved-register
            // convention provides. Otherwise the entry walk and the count would drift.
            func_801033DC(c, m);
            uint prev_11 = c.S1;
            // S1 is advanced here, before the counter. S0 is advanced only once the counter
            // confirms another iteration.
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_11);
            goto L_801036E8;
            L_8010355C:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148545892;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Same pattern as above, with func_80102EA0 handling this type.
            func_80102EA0(c, m);
            uint prev_12 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_12);
            goto L_801036E8;
            L_8010356C:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148545908;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Calls into CastlevaniaChronicles_main with the same context and memory, so register
            // and memory effects carry over just as with local calls.
            CastlevaniaChronicles_main.func_800232C8(c, m);
            uint prev_13 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_13);
            goto L_801036E8;
            L_8010357C:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148545924;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029A14(c, m);
            uint prev_14 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_14);
            goto L_801036E8;
            L_8010358C:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148545940;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002B158(c, m);
            uint prev_15 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_15);
            goto L_801036E8;
            L_8010359C:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148545956;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8011593C(c, m);
            uint prev_16 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_16);
            goto L_801036E8;
            L_801035AC:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148545972;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010D930(c, m);
            uint prev_17 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_17);
            goto L_801036E8;
            L_801035BC:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148545988;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010F108(c, m);
            uint prev_18 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_18);
            goto L_801036E8;
            L_801035CC:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546004;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This handler calls through Dispatcher.Call with the fixed address 0x8010FDA8 and no
            // direct method. A0 and RA are set exactly as for the direct calls.
            Dispatcher.Call(c, m, 0x8010FDA8u);
            uint prev_19 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_19);
            goto L_801036E8;
            L_801035DC:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546020;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80113214(c, m);
            uint prev_20 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_20);
            goto L_801036E8;
            L_801035EC:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546036;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801144B4(c, m);
            uint prev_21 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_21);
            goto L_801036E8;
            L_801035FC:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546052;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80114FF4(c, m);
            uint prev_22 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_22);
            goto L_801036E8;
            L_8010360C:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546068;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801027A0(c, m);
            uint prev_23 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_23);
            goto L_801036E8;
            L_8010361C:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546084;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80020EC4(c, m);
            uint prev_24 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_24);
            goto L_801036E8;
            L_8010362C:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546100;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80022B5C(c, m);
            uint prev_25 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_25);
            goto L_801036E8;
            L_8010363C:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546116;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002B19C(c, m);
            uint prev_26 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_26);
            goto L_801036E8;
            L_8010364C:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546132;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002BB40(c, m);
            uint prev_27 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_27);
            goto L_801036E8;
            L_8010365C:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546148;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002BFE8(c, m);
            uint prev_28 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_28);
            goto L_801036E8;
            L_8010366C:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546164;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010829C(c, m);
            uint prev_29 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_29);
            goto L_801036E8;
            L_8010367C:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546180;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Fixed-address call through the dispatcher, here to 0x80103C58. It is followed by the
            // usual S1 advance.
            Dispatcher.Call(c, m, 0x80103C58u);
            uint prev_30 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_30);
            goto L_801036E8;
            L_8010368C:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546196;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002D00C(c, m);
            uint prev_31 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_31);
            goto L_801036E8;
            L_8010369C:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546212;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8011647C(c, m);
            uint prev_32 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_32);
            goto L_801036E8;
            L_801036AC:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546228;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80108F60(c, m);
            uint prev_33 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_33);
            goto L_801036E8;
            L_801036BC:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546244;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010CE5C(c, m);
            uint prev_34 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_34);
            goto L_801036E8;
            L_801036CC:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148546260;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80102548(c, m);
            uint prev_35 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_35);
            goto L_801036E8;
            L_801036DC:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // The last handler has no jump of its own. After func_80027A7C it falls into
            // L_801036E4, which does the same S1 advance.
            c.RA = 2148546276;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80027A7C(c, m);
            // Shared target for skipped entries (offset 4 not 1, or a type outside 16 to 169) and
            // for the last handler's fall-through.
            L_801036E4:
            uint prev_36 = c.S1;
            c.S1 = c.S1 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, prev_36);
            // Every path through an entry reaches this counter step exactly once.
            L_801036E8:
            uint prev_37 = c.S2;
            c.S2 = c.S2 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, prev_37);
            uint prev_38 = c.S2;
            // Signed compare with 84. After the 84th entry S2 is 84, the test gives 0 and control
            // leaves the loop, so the walk covers A0 up to A0+15119.
            c.V0 = (uint)(((int)c.S2 < 84) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 84, c.V0, prev_38);
            // Leaving skips the S0 advance at the loop's back edge, but the exit block performs
            // the same advance.
            if (c.V0 == 0) goto L_80104D48;
            // S0 moves to the next entry only when another iteration follows.
            uint prev_39 = c.S0;
            c.S0 = c.S0 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, prev_39);
            goto L_8010350C;
            // Exit path. S0 is advanced once more, then each saved register is reloaded from the
            // frame. The caller therefore gets back its own S0 to S3 and RA.
            L_80104D48:
            uint prev_40 = c.S0;
            c.S0 = c.S0 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, prev_40);
            // Registers are reloaded in reverse order from the save: RA from SP+32, then S3, S2,
            // S1 and S0.
            c.RA = psmem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S3 = psmem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = psmem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = psmem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = psmem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            // Frees the 40-byte frame, which returns SP to the value it had on entry.
            uint prev_41 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, prev_41);
            return;
            // A second loop of the same shape, reached only by jumping back to this label from its
            // own counter step. S2 is the entry pointer, S3 the count checked against 84 and S4
            // the table base. Handlers get S1 in A0 and S0 in A1.
            L_80103530:
            Interrupts.Poll(c, m);
            // Here the entry pointer is used with no one-byte offset. The byte tested for 1 is at
            // S2+3, and the type is read from S2+0.
            c.V1 = psmem.ReadU8(c.S2 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Entries whose byte is not 1 go to L_8010395C, which only advances S2 by 180.
            if (c.V1 != c.V0) goto L_8010395C;
            // This loop has no countdown byte. The type is read right after the check passes.
            c.V0 = psmem.ReadU8(c.S2 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint prev_42 = c.V0;
            c.V1 = c.V0 - 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -16, c.V1, prev_42);
            uint prev_43 = c.V1;
            // Same unsigned range test as the first loop: only types 16 to 169 reach the table.
            c.V0 = (uint)((c.V1 < 154U) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 154, c.V0, prev_43);
            if (c.V0 != 0) goto L_801035A0;
            uint prev_44 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev_44);
            goto L_8010395C;
            L_801035A0:
            uint prev_45 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev_45);
            uint prev_46 = c.V0;
            uint prev_47 = c.S4;
            // The table base here is S4, which this method does not load itself. It comes in as
            // the register holds it.
            c.V0 = prev_46 + prev_47;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, prev_46, prev_47);
            uint address2 = c.V0;
            c.V0 = psmem.ReadU32(address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
            // Only the second loop's handlers and the inline blocks are listed. Any other word
            // goes to Dispatcher.Call, and the method then returns.
            switch (c.V0)
            {
                case 0x80103784: goto L_80103784;
                case 0x80103798: goto L_80103798;
                case 0x801037AC: goto L_801037AC;
                case 0x801037C0: goto L_801037C0;
                case 0x801037D4: goto L_801037D4;
                case 0x801037E8: goto L_801037E8;
                case 0x801037FC: goto L_801037FC;
                case 0x80103810: goto L_80103810;
                case 0x80103824: goto L_80103824;
                case 0x80103838: goto L_80103838;
                case 0x8010384C: goto L_8010384C;
                case 0x80103860: goto L_80103860;
                case 0x80103874: goto L_80103874;
                case 0x80103888: goto L_80103888;
                case 0x8010389C: goto L_8010389C;
                case 0x801038B0: goto L_801038B0;
                case 0x801038C4: goto L_801038C4;
                case 0x801038D8: goto L_801038D8;
                case 0x801038EC: goto L_801038EC;
                case 0x80103900: goto L_80103900;
                case 0x80103914: goto L_80103914;
                case 0x80103928: goto L_80103928;
                case 0x8010393C: goto L_8010393C;
                case 0x80103950: goto L_80103950;
                case 0x8010395C: goto L_8010395C;
                case 0x80103EF0: goto L_80103EF0;
                case 0x8010418C: goto L_8010418C;
                case 0x801042DC: goto L_801042DC;
                case 0x8010436C: goto L_8010436C;
                case 0x801043D4: goto L_801043D4;
                case 0x801044F0: goto L_801044F0;
                case 0x80104618: goto L_80104618;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
            // Second-loop handler pattern: A0 = S1 and A1 = S0, RA is loaded and one call is made.
            // Then S2 advances by 180 and control joins the counter at L_80103960.
            L_80103784:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // A second argument is passed here, which the first loop's handlers do not do.
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546448;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80102C08 handles this type. The remaining handlers call other functions with
            // the same two arguments.
            func_80102C08(c, m);
            uint prev_48 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_48);
            goto L_80103960;
            L_80103798:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546468;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80103180(c, m);
            uint prev_49 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_49);
            goto L_80103960;
            L_801037AC:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546488;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Cross-class call with both arguments; the context carries A0 and A1 unchanged.
            CastlevaniaChronicles_main.func_80023D94(c, m);
            uint prev_50 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_50);
            goto L_80103960;
            L_801037C0:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546508;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002AB0C(c, m);
            uint prev_51 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_51);
            goto L_80103960;
            L_801037D4:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546528;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002AF70(c, m);
            uint prev_52 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_52);
            goto L_80103960;
            L_801037E8:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546548;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801160F8(c, m);
            uint prev_53 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_53);
            goto L_80103960;
            L_801037FC:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546568;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010E010(c, m);
            uint prev_54 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_54);
            goto L_80103960;
            L_80103810:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546588;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010F43C(c, m);
            uint prev_55 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_55);
            goto L_80103960;
            L_80103824:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546608;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Fixed-address call through Dispatcher.Call to 0x80110E5C, with A0 and A1 set as for
            // direct calls.
            Dispatcher.Call(c, m, 0x80110E5Cu);
            uint prev_56 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_56);
            goto L_80103960;
            L_80103838:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546628;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80113920(c, m);
            uint prev_57 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_57);
            goto L_80103960;
            L_8010384C:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546648;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801146A4(c, m);
            uint prev_58 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_58);
            goto L_80103960;
            L_80103860:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546668;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801152F4(c, m);
            uint prev_59 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_59);
            goto L_80103960;
            L_80103874:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546688;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801028F8(c, m);
            uint prev_60 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_60);
            goto L_80103960;
            L_80103888:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546708;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80022C38(c, m);
            uint prev_61 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_61);
            goto L_80103960;
            L_8010389C:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546728;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002B800(c, m);
            uint prev_62 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_62);
            goto L_80103960;
            L_801038B0:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546748;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002BDEC(c, m);
            uint prev_63 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_63);
            goto L_80103960;
            L_801038C4:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546768;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002C254(c, m);
            uint prev_64 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_64);
            goto L_80103960;
            L_801038D8:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546788;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80107F74(c, m);
            uint prev_65 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_65);
            goto L_80103960;
            L_801038EC:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546808;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Another fixed-address dispatcher call, to 0x80104868, followed by the usual S2
            // advance.
            Dispatcher.Call(c, m, 0x80104868u);
            uint prev_66 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_66);
            goto L_80103960;
            L_80103900:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546828;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002CAD4(c, m);
            uint prev_67 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_67);
            goto L_80103960;
            L_80103914:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546848;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80116640(c, m);
            uint prev_68 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_68);
            goto L_80103960;
            L_80103928:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546868;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80108890(c, m);
            uint prev_69 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_69);
            goto L_80103960;
            L_8010393C:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148546888;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010CF60(c, m);
            uint prev_70 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_70);
            goto L_80103960;
            L_80103950:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            // As in the first loop, the last handler falls into L_8010395C rather than jumping.
            c.RA = 2148546908;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80026204(c, m);
            // Shared S2 advance for skipped entries and the last handler.
            L_8010395C:
            uint prev_71 = c.S2;
            c.S2 = c.S2 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, prev_71);
            // S3 counts entries for this loop. The loop ends when it reaches 84.
            L_80103960:
            uint prev_72 = c.S3;
            c.S3 = c.S3 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, prev_72);
            uint prev_73 = c.S3;
            // Signed compare, the same as the first loop's 84-entry limit.
            c.V0 = (uint)(((int)c.S3 < 84) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 84, c.V0, prev_73);
            // When the limit is reached, control goes to the exit; otherwise S0 advances and the
            // loop head runs again.
            if (c.V0 == 0) goto L_80103970;
            uint prev_74 = c.S0;
            c.S0 = c.S0 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, prev_74);
            goto L_80103530;
            // Exit of the second loop. RA comes from SP+36, S4 to S0 from SP+32 down to SP+16,
            // then 40 bytes are released.
            L_80103970:
            uint prev_75 = c.S0;
            c.S0 = c.S0 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, prev_75);
            c.RA = psmem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S4 = psmem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = psmem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = psmem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = psmem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = psmem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint prev_76 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, prev_76);
            return;
            // Step block driven by the halfword at 0x80120000−1220. Values 0 to 4 choose one of
            // five blocks through the word table at 0x80100000+1384 = 0x80100568. Steps 0 to 3
            // write the value plus one back when they finish, so a later call runs the next block.
            // Step 4 leaves the index alone.
            L_80103EF0:
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80120000 is the base for the shared halfwords and words at −1220, −1236, −1240,
            // −1244, −1248, −1252, −1254, −1258, −1260 and −1126 used through these blocks.
            c.V1 = psmem.ReadU16(c.V0 - 1220);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 1220, c.V1);
            uint prev_77 = c.V1;
            // Unsigned test: a step of 5 or more runs no block and goes straight to the common
            // tail.
            c.V0 = (uint)((c.V1 < 5U) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 5, c.V0, prev_77);
            // In range: the table lookup follows. V0 is reloaded with 0x80100000 on both paths.
            if (c.V0 != 0) goto L_80105B4C;
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_801046D4;
            L_80105B4C:
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint prev_78 = c.V0;
            c.V0 = c.V0 + 1384;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1384, c.V0, prev_78);
            uint prev_79 = c.V1;
            // Index times 4 plus the table base. For example, step 2 reads the word at 0x80100568
            // + 8.
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev_79);
            uint prev_80 = c.V1;
            uint prev_81 = c.V0;
            c.V1 = prev_80 + prev_81;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev_80, prev_81);
            c.V0 = psmem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // The table word is matched to one of the five block labels. Any other value goes to
            // Dispatcher.Call, and the method returns.
            switch (c.V0)
            {
                case 0x80103F24: goto L_80103F24;
                case 0x80103F80: goto L_80103F80;
                case 0x80103FC8: goto L_80103FC8;
                case 0x80104018: goto L_80104018;
                case 0x8010405C: goto L_8010405C;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
            // Step 0 waits for the word at 0x80060000−22520 to fall into a window. A0 becomes
            // 0xFFF0EFFF and V1 becomes 0x349FE.
            L_80103F24:
            c.A0 = 4293722112;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint prev_82 = c.A0;
            c.A0 = c.A0 | 61439;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 61439, c.A0, prev_82);
            c.V1 = 196608;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint address3 = c.V0 - 22520;
            c.V0 = psmem.ReadU32(address3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
            uint prev_83 = c.V1;
            c.V1 = c.V1 | 18942;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 18942, c.V1, prev_83);
            uint prev_84 = c.V0;
            uint prev_85 = c.A0;
            // Adding 0xFFF0EFFF is the same as subtracting 987137 modulo 2^32, so V0 is the word
            // minus 987137.
            c.V0 = prev_84 + prev_85;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev_84, prev_85);
            uint prev_86 = c.V1;
            uint prev_87 = c.V0;
            // The unsigned test is 1 when that difference exceeds 215550, so the step advances
            // only for words from 987137 to 1202687. Words below 987137 wrap to large values and
            // fail too.
            c.V1 = (uint)((prev_86 < prev_87) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 3, 2, c.V1, prev_86, prev_87);
            // Outside the window, A0 is set to 15 and the step ends with no state change.
            if (c.V1 == 0) goto L_80103F58;
            c.A0 = 15;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            goto L_801046D4;
            // Inside the window: the halfword at S1+86 is set to 48, the step index moves to 1,
            // bit 0x8000 is set in the word at −1236, and func_80015C88 is called with A0 = 15.
            L_80103F58:
            c.A0 = 15;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V0 = 48;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A2 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            psmem.WriteU16(c.S1 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            // Read-modify-write of the step index. The new value is stored back before the call
            // below.
            c.V0 = psmem.ReadU16(c.A1 - 1220);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 1220, c.V0);
            c.V1 = psmem.ReadU32(c.A2 - 1236);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 - 1236, c.V1);
            uint prev_88 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev_88);
            uint prev_89 = c.V1;
            // Only bit 0x8000 is added. Every other bit of the shared word at −1236 is kept.
            c.V1 = c.V1 | 32768;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 32768, c.V1, prev_89);
            psmem.WriteU16(c.A1 - 1220, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 - 1220, c.V0);
            psmem.WriteU32(c.A2 - 1236, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 - 1236, c.V1);
            c.RA = 2148548472;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80015C88 gets A0 = 15, which was set above and is unchanged by the stores.
            CastlevaniaChronicles_main.func_80015C88(c, m);
            goto L_801046D4;
            // Step 1 counts down S1+86. While the old value is nonzero, it is decremented and the
            // step ends.
            L_80103F80:
            c.V0 = psmem.ReadU16(c.S1 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            uint prev_90 = c.V0;
            c.V1 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, prev_90);
            uint prev_91 = c.V0;
            // Masking to 16 bits makes the zero test act on the halfword as it is stored.
            c.V0 = c.V0 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, prev_91);
            // A nonzero old value means the count has not expired yet, so only the decrement is
            // written.
            if (c.V0 == 0) goto L_80103F98;
            psmem.WriteU16(c.S1 + 86, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
            goto L_801046D4;
            // Old value 0: the decrement stores 0xFFFF, which is overwritten straight away with 16
            // below.
            L_80103F98:
            psmem.WriteU16(c.S1 + 86, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
            c.A0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = psmem.ReadU16(c.A0 - 1220);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 1220, c.V0);
            // Expiry: S1+86 restarts at 16 and the step index moves to 2.
            c.V1 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            psmem.WriteU16(c.S1 + 86, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
            uint prev_92 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev_92);
            psmem.WriteU16(c.A0 - 1220, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 1220, c.V0);
            c.A0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The entry word at S1+116 keeps only its low 15 bits (0x7FFF), and bit 0x1000 is set
            // in the shared word at −1236.
            c.V0 = psmem.ReadU32(c.S1 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
            c.V1 = psmem.ReadU32(c.A0 - 1236);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 1236, c.V1);
            uint prev_93 = c.V0;
            c.V0 = c.V0 & 32767;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32767, c.V0, prev_93);
            uint prev_94 = c.V1;
            c.V1 = c.V1 | 4096;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 4096, c.V1, prev_94);
            // Steps 1 and 2 share their final two stores at L_80104008.
            goto L_80104008;
            // Step 2 is the same countdown as step 1. On expiry the step index moves to 3, S1+86
            // restarts at 16, the entry word again drops to 15 bits, and 0x6C00 is ORed into the
            // shared word.
            L_80103FC8:
            c.V0 = psmem.ReadU16(c.S1 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            uint prev_95 = c.V0;
            c.V1 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, prev_95);
            uint prev_96 = c.V0;
            c.V0 = c.V0 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, prev_96);
            if (c.V0 == 0) goto L_80103FDC;
            psmem.WriteU16(c.S1 + 86, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
            goto L_801046D4;
            L_80103FDC:
            psmem.WriteU16(c.S1 + 86, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
            c.A0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = psmem.ReadU16(c.A0 - 1220);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 1220, c.V0);
            c.V1 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            psmem.WriteU16(c.S1 + 86, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
            uint prev_97 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev_97);
            psmem.WriteU16(c.A0 - 1220, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 1220, c.V0);
            c.A0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = psmem.ReadU32(c.S1 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
            c.V1 = psmem.ReadU32(c.A0 - 1236);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 1236, c.V1);
            uint prev_98 = c.V0;
            c.V0 = c.V0 & 32767;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32767, c.V0, prev_98);
            uint prev_99 = c.V1;
            // 0x6C00 sets bits 0x4000, 0x2000, 0x0800 and 0x0400 together.
            c.V1 = c.V1 | 27648;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 27648, c.V1, prev_99);
            // Shared store for steps 1 and 2: V0 is the masked entry word, V1 the updated shared
            // word, and A0 the 0x80120000 base.
            L_80104008:
            psmem.WriteU32(c.S1 + 116, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
            psmem.WriteU32(c.A0 - 1236, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 - 1236, c.V1);
            goto L_801046D4;
            // Step 3 counts down S1+86 again. Every call, expired or not, goes on to the check at
            // L_8010414C.
            L_80104018:
            c.V0 = psmem.ReadU16(c.S1 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            uint prev_100 = c.V0;
            c.V1 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, prev_100);
            uint prev_101 = c.V0;
            c.V0 = c.V0 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, prev_101);
            // Not expired: the decrement is stored and the block skips straight to L_8010414C.
            if (c.V0 == 0) goto L_8010402C;
            psmem.WriteU16(c.S1 + 86, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
            goto L_8010414C;
            L_8010402C:
            psmem.WriteU16(c.S1 + 86, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
            // Expiry: S1+86 restarts at 24 and the step index moves to 4.
            c.V0 = 24;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            psmem.WriteU16(c.S1 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            c.V0 = psmem.ReadU16(c.A0 - 1220);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 1220, c.V0);
            c.V1 = psmem.ReadU32(c.A1 - 1236);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 - 1236, c.V1);
            uint prev_102 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev_102);
            uint prev_103 = c.V1;
            // ANDing with 0x6FFF clears bits 0x8000 and 0x1000, and everything above bit 15, in
            // the shared word at −1236. It keeps 0x4000, 0x2000, 0x0800 and 0x0400.
            c.V1 = c.V1 & 28671;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 28671, c.V1, prev_103);
            psmem.WriteU16(c.A0 - 1220, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 1220, c.V0);
            psmem.WriteU32(c.A1 - 1236, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 - 1236, c.V1);
            goto L_8010414C;
            // Step 4 counts down S1+86 and has two outcomes. A nonzero old value is decremented.
            // If that makes it 0, bit 0x2000 of the entry word is cleared, two functions run and
            // several shared values are reset. An old value of 0 instead waits on −1126 and −1260
            // and then retires the entry.
            L_8010405C:
            c.V0 = psmem.ReadU16(c.S1 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            // The branch depends on the halfword's old value, not on its decremented one.
            if (c.V0 != 0)
            {
                uint prev_104 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev_104);
            }
            else
            {
                // Old value 0: the decrement stays in the register and is not written back. Both
                // checks below must pass, or control goes to L_8010414C.
                uint prev_105 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev_105);
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The halfword at −1126 must be 1.
                c.V1 = psmem.ReadU16(c.V0 - 1126);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 1126, c.V1);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L_8010414C;
                }
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The halfword at −1260 must then be 8.
                c.A2 = psmem.ReadU16(c.V0 - 1260);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 - 1260, c.A2);
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A2 != c.V0)
                {
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L_8010414C;
                }
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Writes V1, which equals 1 at this point, to the byte at S1+16.
                psmem.WriteU8(c.S1 + 16, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 16, c.V1);
                // Unlike the other halfword reads in this method, this one is sign-extended. A
                // stored 0xFFFF therefore compares equal to 0xFFFFFFFF, meaning there is no second
                // entry to update.
                c.A1 = (uint)(short)psmem.ReadU16(c.V0 - 1240);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 - 1240, c.A1);
                c.V0 = 4294967295U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A1 == c.V0)
                {
                    c.A0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                else
                {
                    c.A0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // Builds 0x80060000 − 22456 + index × 180 with shifts: first 3i, then 48i,
                    // then 48i − 3i = 45i, then 180i. For example, index 2 gives an offset of 360.
                    uint prev_106 = c.A0;
                    c.A0 = c.A0 - 22456;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, prev_106);
                    uint prev_107 = c.A1;
                    c.V1 = c.A1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, prev_107);
                    uint prev_108 = c.V1;
                    uint prev_109 = c.A1;
                    c.V1 = prev_108 + prev_109;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, prev_108, prev_109);
                    uint prev_110 = c.V1;
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev_110);
                    uint prev_111 = c.V0;
                    uint prev_112 = c.V1;
                    c.V0 = prev_111 - prev_112;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev_111, prev_112);
                    uint prev_113 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev_113);
                    uint prev_114 = c.V0;
                    uint prev_115 = c.A0;
                    c.V0 = prev_114 + prev_115;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev_114, prev_115);
                    // The byte at +16 of that 180-byte entry receives A2, which is 8 here.
                    psmem.WriteU8(c.V0 + 16, (byte)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 16, c.A2);
                }
                // Sets the byte at S1+3 to 3. When S1 is the first loop's entry+1, this is the
                // byte that loop requires to be 1, so later passes skip the entry.
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psmem.WriteU8(c.S1 + 3, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148548820;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_801070D8 then func_8010659C (at L_80104438) run on the entry, and the
                // common tail follows.
                func_801070D8(c, m);
                goto L_80104438;
            }
            // Stores the decremented counter for the nonzero case. The masked copy then tests
            // whether it has just reached 0.
            psmem.WriteU16(c.S1 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            uint prev_116 = c.V0;
            c.V0 = c.V0 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, prev_116);
            // Still counting: control goes to L_8010414C with A0 set to 0x80120000.
            if (c.V0 != 0)
            {
                c.A0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                // Just reached 0: the entry word at S1+116 loses bit 0x2000 (57343 = 0xDFFF), and
                // the halfword at −1258 drops by 10.
                c.A0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = psmem.ReadU32(c.S1 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
                c.V1 = psmem.ReadU16(c.A0 - 1258);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 - 1258, c.V1);
                uint prev_117 = c.V0;
                c.V0 = c.V0 & 57343;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 57343, c.V0, prev_117);
                uint prev_118 = c.V1;
                // The subtraction is not checked, so a value below 10 wraps when stored as a
                // halfword. For example, 4 becomes 0xFFFA.
                c.V1 = c.V1 - 10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -10, c.V1, prev_118);
                psmem.WriteU32(c.S1 + 116, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                psmem.WriteU16(c.A0 - 1258, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 - 1258, c.V1);
                c.RA = 2148548872;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80106EF4 is called with A0 still at 0x80120000. func_80107174 then gets the
                // entry in A0.
                func_80106EF4(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148548880;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80107174(c, m);
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The word at −1212 is pointed at 0x80110000 + 29860 = 0x801174A4. The same
                // pointer-and-count reset appears in several blocks below, with different offsets
                // and counts.
                c.A1 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint prev_119 = c.A1;
                c.A0 = c.A1 + 29860;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, 29860, c.A0, prev_119);
                psmem.WriteU32(c.V0 - 1212, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 - 1212, c.A0);
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Resets −1260 to 0 and sets −1248 to 9.
                psmem.WriteU16(c.V0 - 1260, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1260, 0);
                c.V0 = 9;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psmem.WriteU16(c.V1 - 1248, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 1248, c.V0);
                // The byte at pointer+1 goes to the halfword at −1126, and the byte at pointer+0
                // goes to −1254.
                c.V1 = psmem.ReadU8(c.A0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                psmem.WriteU16(c.V0 - 1126, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1126, c.V1);
                c.V1 = psmem.ReadU8(c.A1 + 29860);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                psmem.WriteU16(c.V0 - 1254, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1254, c.V1);
            }
            // Shared check at L_8010414C. It acts only when func_80014754 returns a value whose
            // low four bits are 0; otherwise the common tail runs.
            L_8010414C:
            c.RA = 2148548948;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            uint prev_120 = c.V0;
            c.V0 = c.V0 & 15;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, prev_120);
            if (c.V0 != 0) goto L_801046D4;
            c.RA = 2148548968;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Two more calls follow. S0 holds the second call's result while the third call runs.
            CastlevaniaChronicles_main.func_80014754(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148548976;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            c.A0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint prev_121 = c.S0;
            // Of the second result, only bits 0x6C00 are kept, and only those also set in the
            // third result survive.
            c.S0 = c.S0 & 27648;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 27648, c.S0, prev_121);
            c.V1 = psmem.ReadU32(c.A0 - 1236);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 1236, c.V1);
            uint prev_122 = c.S0;
            uint prev_123 = c.V0;
            c.S0 = prev_122 & prev_123;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 2, c.S0, prev_122, prev_123);
            uint prev_124 = c.V1;
            uint prev_125 = c.S0;
            // The surviving bits are ORed into the shared word at −1236. Bits already set there
            // are never cleared on this path.
            c.V1 = prev_124 | prev_125;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 16, c.V1, prev_124, prev_125);
            psmem.WriteU32(c.A0 - 1236, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 - 1236, c.V1);
            goto L_801046D4;
            // Counts S1+86 down, stopping at zero, then acts only while −1126 is 1. It measures
            // the absolute distance between the word at S1+88 and the word at 0x80060000−22520,
            // then chooses between retiring the entry and the −1260 sub-state.
            L_8010418C:
            c.V0 = psmem.ReadU16(c.S1 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            // A zero counter is not written back, so the halfword stays at 0.
            if (c.V0 == 0)
            {
                uint prev_126 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev_126);
            }
            else
            {
                uint prev_127 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev_127);
                psmem.WriteU16(c.S1 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = psmem.ReadU16(c.V0 - 1126);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 1126, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Any −1126 value other than 1 goes straight to the common tail.
            if (c.V1 != c.V0)
            {
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto L_801046D4;
            }
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Distance = word at S1+88 minus the word at 0x80060000−22520.
            c.V1 = psmem.ReadU32(c.S1 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88, c.V1);
            c.A0 = psmem.ReadU32(c.V0 - 22520);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 22520, c.A0);
            uint prev_128 = c.V1;
            uint prev_129 = c.A0;
            c.V1 = prev_128 - prev_129;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, prev_128, prev_129);
            // A negative difference is negated. For example, 5000 − 7000 = −2000 becomes 2000,
            // which is below 20480.
            if ((int)c.V1 < 0)
            {
                uint prev_130 = 0;
                uint prev_131 = c.V1;
                c.V1 = prev_130 - prev_131;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, prev_130, prev_131);
            }
            uint prev_132 = c.V1;
            // Close case (below 20480): if the halfword at base−22520+24 is 8 and func_80014754's
            // low two bits are 0, the entry retires through func_8010659C. Otherwise control
            // continues to L_80104200.
            c.V1 = (uint)(((int)c.V1 < 20480) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, 20480, c.V1, prev_132);
            if (c.V1 == 0)
            {
                uint prev_133 = c.V0;
                c.V0 = c.V0 - 22520;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22520, c.V0, prev_133);
            }
            else
            {
                uint prev_134 = c.V0;
                c.V0 = c.V0 - 22520;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22520, c.V0, prev_134);
                // base−22520+24 is the same halfword the countdown path later reads as S0+24.
                c.V1 = psmem.ReadU16(c.V0 + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 24, c.V1);
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L_80104200;
                }
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.RA = 2148549108;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                uint prev_135 = c.V0;
                c.V0 = c.V0 & 3;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, prev_135);
                // Low two bits zero: retire through L_80104438.
                if (c.V0 == 0) goto L_80104438;
            }
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Recomputes the same distance. A distance of 26625 or more first calls func_80106680
            // with the entry.
            L_80104200:
            c.V1 = psmem.ReadU32(c.S1 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88, c.V1);
            c.A0 = psmem.ReadU32(c.V0 - 22520);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 22520, c.A0);
            uint prev_136 = c.V1;
            uint prev_137 = c.A0;
            c.V1 = prev_136 - prev_137;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, prev_136, prev_137);
            if ((int)c.V1 < 0)
            {
                uint prev_138 = 0;
                uint prev_139 = c.V1;
                c.V1 = prev_138 - prev_139;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, prev_138, prev_139);
            }
            uint prev_140 = c.V1;
            c.V1 = (uint)(((int)c.V1 < 26625) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, 26625, c.V1, prev_140);
            // Either way S0 is set to 0x80060000−22520, for the S0+24 test in state 3.
            if (c.V1 != 0)
            {
                uint prev_141 = c.V0;
                c.S0 = c.V0 - 22520;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -22520, c.S0, prev_141);
            }
            else
            {
                uint prev_142 = c.V0;
                c.S0 = c.V0 - 22520;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -22520, c.S0, prev_142);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148549172;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80106680(c, m);
            }
            // The halfword at −1260 picks the action. Value 1 moves S1+96 into the word at −1244,
            // and 0 and 2 copy −1244 into S1+96. Value 3 runs the countdown path below, and any
            // other value only reaches the common tail.
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = psmem.ReadU16(c.V0 - 1260);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 1260, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Value 1 goes to L_8010456C with V0 set by the compare, which that block does not
            // use.
            if (c.V1 == c.V0)
            {
                uint prev_143 = c.V1;
                c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, prev_143);
                goto L_8010456C;
            }
            uint prev_144 = c.V1;
            c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, prev_144);
            // Values below 2 that are not 1 go to L_80104534. Because the halfword is read without
            // sign extension, only 0 gets there.
            if (c.V0 != 0)
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_80104534;
            }
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Value 2 copies the shared word at −1244 into S1+96.
            if (c.V1 == c.V0)
            {
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_8010455C;
            }
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Values other than 3 end at the common tail with A0 already set to the entry.
            if (c.V1 != c.V0)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                goto L_801046D4;
            }
            // State 3: S1+96 is cleared and func_801070D8 runs on the entry. Then the word at
            // −1252 is counted down.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            psmem.WriteU32(c.S1 + 96, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0);
            c.RA = 2148549224;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801070D8(c, m);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = psmem.ReadU32(c.V1 - 1252);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 1252, c.V0);
            // A nonzero −1252 is decremented and stored, and control moves to L_801042A8. Zero
            // stays 0.
            if (c.V0 == 0)
            {
                uint prev_145 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev_145);
            }
            else
            {
                uint prev_146 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev_146);
                psmem.WriteU32(c.V1 - 1252, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 1252, c.V0);
                goto L_801042A8;
            }
            // Once −1252 is 0: if S0+24 holds 8, or func_80014754's low two bits are 0, the entry
            // retires through func_8010659C. Otherwise control falls into L_801042A8.
            c.V1 = psmem.ReadU16(c.S0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 24, c.V1);
            c.V0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) goto L_80104438;
            c.RA = 2148549276;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            uint prev_147 = c.V0;
            c.V0 = c.V0 & 3;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, prev_147);
            if (c.V0 == 0) goto L_80104438;
            // A nonzero S1+86 calls func_80106680 and ends. At zero, Dispatcher.Call runs
            // 0x80107104 with A0 = S1, and its V0 is stored at −1244.
            L_801042A8:
            c.V0 = psmem.ReadU16(c.S1 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            if (c.V0 != 0) goto L_80104454;
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148549312;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatcher.Call(c, m, 2148561156);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // A nonzero result jumps to L_8010448C. A zero result first calls func_80107144. Both
            // then reset the entry with byte S1+5 = 1.
            if (c.V0 != 0)
            {
                psmem.WriteU32(c.V1 - 1244, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 1244, c.V0);
                goto L_8010448C;
            }
            psmem.WriteU32(c.V1 - 1244, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 1244, c.V0);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148549332;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80107144(c, m);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_80104490;
            // Requires −1126 to be 1. If −1260 is 0, it calls func_80015C88 with A0 = 14 and ends.
            L_801042DC:
            c.A3 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            c.V1 = psmem.ReadU16(c.A3 - 1126);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A3 - 1126, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.A1 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                goto L_801046D4;
            }
            c.A1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.V0 = psmem.ReadU16(c.A1 - 1260);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 1260, c.V0);
            if (c.V0 != 0)
            {
                c.A2 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            }
            else
            {
                c.A2 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.A0 = 14;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2148549384;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);
                goto L_801046D4;
            }
            // Otherwise it acts only when −1260 equals the halfword at −1248 minus 1. For example,
            // with −1248 at 9, as step 4 leaves it, the match is −1260 = 8.
            c.V0 = psmem.ReadU16(c.A2 - 1248);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 - 1248, c.V0);
            c.V1 = psmem.ReadU16(c.A1 - 1260);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 - 1260, c.V1);
            uint prev_148 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev_148);
            // No match ends at the common tail with V0 set to 4.
            if (c.V1 != c.V0)
            {
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_801046D4;
            }
            // Match: byte S1+5 becomes 4, the step index at −1220 is zeroed and −1252 gets 8. The
            // pointer at −1212 is then reset to 0x80110000 + 29880 with a count of 4.
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psmem.WriteU8(c.S1 + 5, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            psmem.WriteU16(c.V0 - 1220, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1220, 0);
            c.V0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psmem.WriteU32(c.V1 - 1252, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 1252, c.V0);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint prev_149 = c.A0;
            c.V0 = c.A0 + 29880;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 29880, c.V0, prev_149);
            psmem.WriteU32(c.V1 - 1212, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 1212, c.V0);
            psmem.WriteU16(c.A1 - 1260, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 - 1260, 0);
            // The byte at pointer+1 fills −1126. The byte at pointer+0 is loaded now and stored to
            // −1254 at L_801046D0.
            c.V1 = psmem.ReadU8(c.V0 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psmem.WriteU16(c.A2 - 1248, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 - 1248, c.V0);
            psmem.WriteU16(c.A3 - 1126, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A3 - 1126, c.V1);
            c.V1 = psmem.ReadU8(c.A0 + 29880);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_801046D0;
            // Acts only when −1126 is 2 and −1260 is 3.
            L_8010436C:
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = psmem.ReadU16(c.V0 - 1126);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 1126, c.V1);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto L_801046D4;
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = psmem.ReadU16(c.V0 - 1260);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 1260, c.V1);
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                uint prev_150 = c.SP;
                // A0 points at a block on the stack at SP+16. Word 15 is written at +20 and byte
                // 31 at +26 and +27.
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev_150);
                goto L_801046D4;
            }
            uint prev_151 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev_151);
            c.V0 = 15;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psmem.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            c.V0 = 31;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psmem.WriteU8(c.SP + 26, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 26, c.V0);
            psmem.WriteU8(c.SP + 27, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27, c.V0);
            // func_8002959C gets the entry's words at S1+88 and S1+92 in A1 and A2, with A3 = 2.
            c.A1 = psmem.ReadU32(c.S1 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 88, c.A1);
            c.A2 = psmem.ReadU32(c.S1 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 92, c.A2);
            c.A3 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 2148549556;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002959C(c, m);
            c.A0 = 12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Afterwards the word at S1+172 is set to 1, func_80015C88 is called with A0 = 12, and
            // func_80106FCC runs on the entry.
            psmem.WriteU32(c.S1 + 172, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 172, c.V0);
            c.RA = 2148549572;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80015C88(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148549580;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80106FCC(c, m);
            goto L_801046D4;
            // Counts S1+86 down, stopping at zero, clears S1+96 and calls func_801070D8. Then the
            // word at −1252 is counted down.
            L_801043D4:
            c.V0 = psmem.ReadU16(c.S1 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            if (c.V0 == 0)
            {
                uint prev_152 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev_152);
            }
            else
            {
                uint prev_153 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev_153);
                psmem.WriteU16(c.S1 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            psmem.WriteU32(c.S1 + 96, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0);
            c.RA = 2148549620;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801070D8(c, m);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = psmem.ReadU32(c.V1 - 1252);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 1252, c.V0);
            // A nonzero −1252 is decremented and stored, and control moves to L_80104448.
            if (c.V0 == 0)
            {
                uint prev_154 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev_154);
            }
            else
            {
                uint prev_155 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev_155);
                psmem.WriteU32(c.V1 - 1252, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 1252, c.V0);
                goto L_80104448;
            }
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80060000−22496 equals base−22520+24, the same halfword tested in the blocks above.
            // A value of 8 retires the entry right away.
            c.V1 = psmem.ReadU16(c.V0 - 22496);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 22496, c.V1);
            c.V0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.RA = 2148549676;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                uint prev_156 = c.V0;
                c.V0 = c.V0 & 63;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, prev_156);
                // Any other value leaves it to func_80014754: low six bits zero retires the entry,
                // anything else goes to L_80104448.
                if (c.V0 != 0) goto L_80104448;
            }
            // Shared retirement: func_8010659C gets the entry, then the common tail runs.
            L_80104438:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148549696;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010659C(c, m);
            goto L_801046D4;
            // The test here is the reverse of L_801042A8: a nonzero S1+86 goes to the dispatcher
            // call, and zero calls func_80106680.
            L_80104448:
            c.V0 = psmem.ReadU16(c.S1 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            if (c.V0 != 0) goto L_80104468;
            // Calls func_80106680 with the entry, then goes to the common tail.
            L_80104454:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148549728;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80106680(c, m);
            goto L_801046D4;
            // The dispatcher result at 0x80107104 is stored at −1244. A nonzero result resets the
            // entry with S1+5 = 1.
            L_80104468:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148549744;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatcher.Call(c, m, 2148561156);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            if (c.V0 != 0)
            {
                psmem.WriteU32(c.V1 - 1244, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 1244, c.V0);
            }
            else
            {
                psmem.WriteU32(c.V1 - 1244, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 1244, c.V0);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148549764;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A zero result calls func_80107144 and ends without the reset. On the L_801042A8
                // path, a zero result is reset as well.
                func_80107144(c, m);
                goto L_801046D4;
            }
            // V0 holds the new value for the byte at S1+5.
            L_8010448C:
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Entry reset shared by several paths. S1+5 takes V0, the step index at −1220 is
            // zeroed so the step block starts again at 0, and S1+86 restarts at 64.
            L_80104490:
            psmem.WriteU8(c.S1 + 5, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            psmem.WriteU16(c.V0 - 1220, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1220, 0);
            c.V0 = 64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psmem.WriteU16(c.S1 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            // The pointer at −1212 is set to 0x80110000 + 29880 and −1260 is zeroed. −1248 gets 4,
            // and the pointed bytes at +1 and +0 fill −1126 and −1254.
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint prev_157 = c.A1;
            c.A0 = c.A1 + 29880;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, 29880, c.A0, prev_157);
            psmem.WriteU32(c.V0 - 1212, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 - 1212, c.A0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            psmem.WriteU16(c.V0 - 1260, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1260, 0);
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psmem.WriteU16(c.V1 - 1248, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 1248, c.V0);
            c.V1 = psmem.ReadU8(c.A0 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A0 = psmem.ReadU8(c.A1 + 29880);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            psmem.WriteU16(c.V0 - 1126, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1126, c.V1);
            c.V0 = psmem.ReadU32(c.S1 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            psmem.WriteU16(c.V1 - 1254, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 1254, c.A0);
            uint prev_158 = c.V0;
            // The entry word at S1+116 keeps only its low 14 bits (0x3FFF), which clears 0x4000
            // and 0x8000.
            c.V0 = c.V0 & 16383;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16383, c.V0, prev_158);
            psmem.WriteU32(c.S1 + 116, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
            goto L_801046D4;
            // Counts S1+86 down, stopping at zero. Then, only while −1126 is 1, it branches on
            // −1260 the same way as the state switch above, except that value 3 goes to
            // L_80104580.
            L_801044F0:
            c.V0 = psmem.ReadU16(c.S1 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            if (c.V0 == 0)
            {
                uint prev_159 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev_159);
            }
            else
            {
                uint prev_160 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev_160);
                psmem.WriteU16(c.S1 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            }
            c.T0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            // T0 keeps 0x80120000 for the store to −1126 in L_80104580.
            c.A0 = psmem.ReadU16(c.T0 - 1126);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T0 - 1126, c.A0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A0 != c.V0)
            {
                c.A2 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                goto L_801046D4;
            }
            c.A2 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.V1 = psmem.ReadU16(c.A2 - 1260);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 - 1260, c.V1);
            // A0 equals 1 here, so this is the test for −1260 = 1.
            if (c.V1 == c.A0)
            {
                uint prev_161 = c.V1;
                c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, prev_161);
                goto L_8010456C;
            }
            uint prev_162 = c.V1;
            c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, prev_162);
            // Values of 2 and up are handled at L_80104544. Values below 2 are handled at
            // L_80104534.
            if (c.V0 == 0)
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_80104544;
            }
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // V1 is below 2 and not 1 here. Zero copies −1244 into S1+96, and any other value
            // ends.
            L_80104534:
            if (c.V1 == 0)
            {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto L_80104560;
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_801046D4;
            // 2 copies like 0. 3 goes to L_80104580, and anything else ends.
            L_80104544:
            if (c.V1 == c.V0)
            {
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) goto L_801046D4;
                goto L_80104580;
            }
            L_8010455C:
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Copies the shared word at −1244 into S1+96 and leaves −1244 unchanged.
            L_80104560:
            uint address4 = c.V0 - 1244;
            c.V0 = psmem.ReadU32(address4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address4, c.V0);
            psmem.WriteU32(c.S1 + 96, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
            goto L_801046D4;
            // Moves S1+96 into −1244. The read comes before the clear so the value is not lost.
            L_8010456C:
            c.V1 = psmem.ReadU32(c.S1 + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 96, c.V1);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            psmem.WriteU32(c.S1 + 96, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0);
            psmem.WriteU32(c.V0 - 1244, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 1244, c.V1);
            goto L_801046D4;
            // State 3 here. While S1+86 is nonzero, only S1+96 is cleared.
            L_80104580:
            c.V0 = psmem.ReadU16(c.S1 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            if (c.V0 != 0)
            {
                psmem.WriteU32(c.S1 + 96, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0);
                goto L_801046D4;
            }
            psmem.WriteU32(c.S1 + 96, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0);
            // At zero: S1+5 becomes 6, the step index is zeroed and S1+86 restarts at 64. The
            // pointer at −1212 is set to 0x80110000 + 29932 with −1248 = 4.
            c.V0 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psmem.WriteU8(c.S1 + 5, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            psmem.WriteU16(c.V0 - 1220, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1220, 0);
            c.V0 = 64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psmem.WriteU16(c.S1 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A3 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            uint prev_163 = c.A3;
            // The bytes at this pointer's +0 and +1 fill −1254 and −1126. The entry word is masked
            // to its low 14 bits, as in the other resets.
            c.A1 = c.A3 + 29932;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 7, 29932, c.A1, prev_163);
            c.A0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            psmem.WriteU32(c.V0 - 1212, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 - 1212, c.A1);
            c.V0 = psmem.ReadU32(c.S1 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
            c.V1 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            psmem.WriteU16(c.A0 - 1248, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 - 1248, c.V1);
            c.A0 = psmem.ReadU8(c.A3 + 29932);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V1 = psmem.ReadU32(c.S1 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88, c.V1);
            psmem.WriteU16(c.A2 - 1260, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2 - 1260, 0);
            uint prev_164 = c.V0;
            c.V0 = c.V0 & 16383;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16383, c.V0, prev_164);
            psmem.WriteU32(c.S1 + 116, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A2 = psmem.ReadU8(c.A1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A1 = psmem.ReadU32(c.V0 - 22520);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 22520, c.A1);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            psmem.WriteU16(c.V0 - 1254, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 - 1254, c.A0);
            // S1+96 gets 384 with the opposite sign to (word at S1+88 − word at 0x80060000−22520).
            // For example, 5000 − 3000 = 2000 is not negative, so S1+96 = −384 (0xFFFFFE80). A
            // negative difference gives +384.
            uint prev_165 = c.V1;
            uint prev_166 = c.A1;
            c.V1 = prev_165 - prev_166;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, prev_165, prev_166);
            if ((int)c.V1 >= 0)
            {
                psmem.WriteU16(c.T0 - 1126, (ushort)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.T0 - 1126, c.A2);
            }
            else
            {
                psmem.WriteU16(c.T0 - 1126, (ushort)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.T0 - 1126, c.A2);
                c.V0 = 384;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_80104604;
            }
            // 4294966912 is −384 as a 32-bit value.
            c.V0 = 4294966912U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            L_80104604:
            psmem.WriteU32(c.S1 + 96, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148550160;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_801070D8 runs on the entry after S1+96 is set, and then the common tail
            // follows.
            func_801070D8(c, m);
            goto L_801046D4;
            // S1+86 is split into a high byte and a low byte. Each byte drives a different stage
            // of this block.
            L_80104618:
            c.V1 = psmem.ReadU16(c.S1 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 86, c.V1);
            uint prev_167 = c.V1;
            // Because the halfword is read without sign extension, shifting right by 8 leaves only
            // the high byte.
            c.A0 = c.V1 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 3, 8, c.A0, prev_167);
            // High byte 0: the low byte counts down. When the whole halfword is 0, it is reloaded
            // with 0x1100 (high 17, low 0) and bit 0x8000 is set in S1+116.
            if (c.A0 != 0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                uint prev_168 = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, prev_168);
                // A nonzero low byte is decremented and stored, and the block ends.
                if (c.V0 == 0)
                {
                    uint prev_169 = c.V1;
                    c.V0 = c.V1 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -1, c.V0, prev_169);
                }
                else
                {
                    uint prev_170 = c.V1;
                    c.V0 = c.V1 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -1, c.V0, prev_170);
                    psmem.WriteU16(c.S1 + 86, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                    goto L_801046D4;
                }
                // Reload: 4352 is 0x1100.
                c.V0 = psmem.ReadU32(c.S1 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
                c.V1 = 4352;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                psmem.WriteU16(c.S1 + 86, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
                uint prev_171 = c.V0;
                c.V0 = c.V0 | 32768;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 32768, c.V0, prev_171);
                psmem.WriteU32(c.S1 + 116, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                goto L_801046D4;
            }
            // High byte 1 resets the entry; the decrement by 256 stays in the register. High byte
            // 2 or more subtracts 256 and halves S1+96.
            if (c.A0 == c.V0)
            {
                uint prev_172 = c.V1;
                c.V1 = c.V1 - 256;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -256, c.V1, prev_172);
            }
            else
            {
                // From 0x1100 the high byte falls from 17 to 1 in 16 calls, halving S1+96 each
                // time. The next call performs the reset.
                uint prev_173 = c.V1;
                c.V1 = c.V1 - 256;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -256, c.V1, prev_173);
                c.V0 = psmem.ReadU32(c.S1 + 96);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 96, c.V0);
                psmem.WriteU16(c.S1 + 86, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
                // Adding the sign bit before the arithmetic shift makes the halving round toward
                // zero. For example, −7 + 1 = −6 >> 1 = −3, and 7 + 0 = 7 >> 1 = 3.
                uint prev_174 = c.V0;
                c.V1 = c.V0 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, prev_174);
                uint prev_175 = c.V0;
                uint prev_176 = c.V1;
                c.V0 = prev_175 + prev_176;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev_175, prev_176);
                uint prev_177 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev_177);
                psmem.WriteU32(c.S1 + 96, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
                goto L_801046D4;
            }
            // Reset: S1+5 becomes 4, the step index is zeroed and S1+86 becomes 96. The pointer at
            // −1212 is set to 0x80110000 + 29880 with count 4, and −1260 and S1+96 are zeroed.
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psmem.WriteU8(c.S1 + 5, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            psmem.WriteU16(c.V0 - 1220, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1220, 0);
            c.V0 = 96;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psmem.WriteU16(c.S1 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint prev_178 = c.A1;
            c.A0 = c.A1 + 29880;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, 29880, c.A0, prev_178);
            psmem.WriteU32(c.V0 - 1212, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 - 1212, c.A0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            psmem.WriteU16(c.V0 - 1260, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1260, 0);
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // S1+96 is cleared in this reset, unlike the reset at L_80104490, which leaves it as
            // is.
            psmem.WriteU32(c.S1 + 96, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0);
            psmem.WriteU16(c.V1 - 1248, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 1248, c.V0);
            c.V1 = psmem.ReadU8(c.A0 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            psmem.WriteU16(c.V0 - 1126, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1126, c.V1);
            c.V1 = psmem.ReadU8(c.A1 + 29880);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Final store of the −1254 halfword, shared by the L_801042DC match and the reset
            // above. Both arrive with V0 = 0x80120000.
            L_801046D0:
            psmem.WriteU16(c.V0 - 1254, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1254, c.V1);
            // Common tail of the step blocks: the entry in S1 goes to func_801067A4 and then to
            // func_80106880.
            L_801046D4:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148550364;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801067A4(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148550372;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80106880(c, m);
            // No A0 or RA is loaded before this call, so func_80104854 sees the registers as
            // func_80106880 left them. The method ends when it returns.
            func_80104854(c, m);
        }
    }
}
