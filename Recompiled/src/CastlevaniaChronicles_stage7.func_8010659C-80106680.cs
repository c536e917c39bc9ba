/*
 * Two routines update an object addressed by A0 and a group of globals at fixed offsets below base
 * = 2148663296. Each decides by how far the object's words lie from a two-word record at
 * 2147876864 - 22520. func_8010659C writes state byte 2, clears +96 and bit 14 of +116, then picks
 * code 7, 5 or 3 with a matching table entry and copies the code and the entry's first two bytes
 * into the globals. func_80106680 writes state 5 and sets bit 14 when near; when far it writes
 * state 6, clears bit 14, and picks code 4 with its own entry. When Pgxp.CpuTracking is on, each
 * step is mirrored by a PgxpCpu call numbered as in the code: 2 with V0, 3 with V1, 4 with A0, 5
 * with A1, 6 with A2, 7 with A3, 8 with T0.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Expects A0 to hold the object's address. A0, A1, V0 and V1 are overwritten and keep
        /// intermediate values on return, since all results go to memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010659C(CpuContext ctx, IMemory mem)
        {
            // The cast throws InvalidCastException if mem is any IMemory other than PSMemory.
            PSMemory memory = (PSMemory)mem;

            // The state byte at +5 becomes 2 on every path here; func_80106680 writes 5 or 6 to
            // the same byte.
            ctx.V0 = (uint)(2);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
            memory.WriteU8((uint)(ctx.A0 + 5), (byte)ctx.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.A0 + 5, ctx.V0); }
            ctx.V0 = (uint)(2147876864ul);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
            uint fv5__2146886236 = ctx.V0;
            // A1 = 2147876864 - 22520 = 2147854344, the record's address. Its word at +4 is
            // compared here, while func_80106680 compares its word at +0.
            ctx.A1 = (uint)((ctx.V0 + (-22520)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, -22520, ctx.A1, fv5__2146886236); }
            ctx.V1 = (uint)(memory.ReadU32((uint)(ctx.A0 + 116)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, ctx.A0 + 116, ctx.V1); }
            ctx.V0 = (uint)(memory.ReadU32((uint)(ctx.A0 + 92)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.A0 + 92, ctx.V0); }
            // The word at +96 is cleared on every path; func_80106680 sets it to 384 or -384 in
            // its far case.
            memory.WriteU32((uint)(ctx.A0 + 96), (uint)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, ctx.A0 + 96, 0); }
            uint fv4__2146886118 = ctx.V1;
            // Masking with 16383 keeps only the low 14 bits, clearing bit 14 (16384) that
            // func_80106680 sets, along with every higher bit; for example 16675 becomes 291.
            ctx.V1 = (uint)((ctx.V1 & 16383));
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 16383, ctx.V1, fv4__2146886118); }
            memory.WriteU32((uint)(ctx.A0 + 116), (uint)(ctx.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, ctx.A0 + 116, ctx.V1); }
            ctx.A0 = (uint)(memory.ReadU32((uint)(ctx.A1 + 4)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, ctx.A1 + 4, ctx.A0); }
            ctx.V1 = (uint)(2148663296ul);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, ctx.V1); }
            uint fv2__2146874882 = ctx.V0;
            uint fv3__2146874938 = ctx.A0;
            // The object's +92 word minus the record's +4 word, in wrapping 32-bit arithmetic.
            ctx.V0 = (uint)((ctx.V0 - ctx.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, ctx.V0, fv2__2146874882, fv3__2146874938); }
            // Takes the absolute value. A difference of 2147483648 negates to itself and stays
            // negative, so the signed test below counts it as near.
            if ((int)ctx.V0 < 0)
            {
                uint fv0__2146874998 = (uint)(0);
                uint fv1__2146875014 = ctx.V0;
                ctx.V0 = (uint)((0 - ctx.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, ctx.V0, fv0__2146874998, fv1__2146875014); }
            }
            uint fv8__2146875036 = ctx.V0;
            // Distances 0 to 16384 inclusive give V0 = 1 (near); 16385 or more take the else
            // branch.
            ctx.V0 = (uint)(((int)ctx.V0 < 16385) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 16385, ctx.V0, fv8__2146875036); }
            if (ctx.V0 != 0)
            {
                // Both branches clear the halfword at base - 1220. The near path then goes on to
                // test the record's halfword at +24.
                memory.WriteU16((uint)(ctx.V1 - 1220), (ushort)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, ctx.V1 - 1220, 0); }
            }
            else
            {
                memory.WriteU16((uint)(ctx.V1 - 1220), (ushort)(0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, ctx.V1 - 1220, 0); }
                ctx.V1 = (uint)(2148663296ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, ctx.V1); }
                // Far case: select the entry at 2148597760 + 29908 with code 7, then jump to the
                // shared tail.
                ctx.V0 = (uint)(2148597760ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                uint fv0__2146875076 = ctx.V0;
                ctx.V0 = (uint)((ctx.V0 + 29908));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 29908, ctx.V0, fv0__2146875076); }
                memory.WriteU32((uint)(ctx.V1 - 1212), (uint)(ctx.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.V1 - 1212, ctx.V0); }
                ctx.V1 = (uint)(2148663296ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, ctx.V1); }
                ctx.V0 = (uint)(7);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                goto after_1;
            }
            // The halfword at record +24 is zero-extended, so only the exact value 8 takes the
            // else branch. Any other value leaves V1 as base and falls through to after_2.
            ctx.V1 = (uint)(memory.ReadU16((uint)(ctx.A1 + 24)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, ctx.A1 + 24, ctx.V1); }
            ctx.V0 = (uint)(8);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
            if (ctx.V1 != ctx.V0)
            {
                ctx.V1 = (uint)(2148663296ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, ctx.V1); }
            }
            else
            {
                ctx.V1 = (uint)(2148663296ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, ctx.V1); }
                // The byte at record +44 minus 48 is compared signed against 32, so every byte
                // below 80 passes, including bytes under 48 whose difference is negative. For
                // example, 70 gives 22 and passes, while 90 gives 42 and fails.
                ctx.V0 = (uint)(memory.ReadU8((uint)(ctx.A1 + 44)));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint fv6__2146875328 = ctx.V0;
                ctx.V0 = (uint)((ctx.V0 - 48));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -48, ctx.V0, fv6__2146875328); }
                uint fv7__2146875372 = ctx.V0;
                ctx.V0 = (uint)(((int)ctx.V0 < 32) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 32, ctx.V0, fv7__2146875372); }
                // A byte of 80 or more goes to the default entry at after_2, which reloads V0
                // itself.
                if (ctx.V0 == 0)
                {
                    ctx.V0 = (uint)(2148597760ul);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                    goto after_2;
                }
                // Halfword 8 and a byte below 80 select the entry at 2148597760 + 29896 with code
                // 5.
                ctx.V0 = (uint)(2148597760ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                uint fv0__2146875404 = ctx.V0;
                ctx.V0 = (uint)((ctx.V0 + 29896));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 29896, ctx.V0, fv0__2146875404); }
                memory.WriteU32((uint)(ctx.V1 - 1212), (uint)(ctx.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.V1 - 1212, ctx.V0); }
                ctx.V1 = (uint)(2148663296ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, ctx.V1); }
                ctx.V0 = (uint)(5);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                goto after_1;
            }
            // Default selection, reached when the +24 halfword is not 8 or the +44 byte is 80 or
            // more: the entry at 2148597760 + 29888 with code 3.
            after_2:
            ctx.V0 = (uint)(2148597760ul);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
            uint fv0__2146875440 = ctx.V0;
            ctx.V0 = (uint)((ctx.V0 + 29888));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 29888, ctx.V0, fv0__2146875440); }
            memory.WriteU32((uint)(ctx.V1 - 1212), (uint)(ctx.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.V1 - 1212, ctx.V0); }
            ctx.V1 = (uint)(2148663296ul);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, ctx.V1); }
            ctx.V0 = (uint)(3);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
            // Shared tail. On every path reaching here, V1 holds base and V0 holds the code (7, 5
            // or 3), which goes to base - 1248.
            after_1:
            memory.WriteU16((uint)(ctx.V1 - 1248), (ushort)(ctx.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, ctx.V1 - 1248, ctx.V0); }
            ctx.V0 = (uint)(2148663296ul);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
            // The entry address is read back from base - 1212, so the bytes copied below always
            // come from the entry just stored.
            ctx.A0 = (uint)(memory.ReadU32((uint)(ctx.V0 - 1212)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, ctx.V0 - 1212, ctx.A0); }
            ctx.V0 = (uint)(2148663296ul);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
            // The halfword at base - 1260 is cleared on every path, as func_80106680 does in its
            // far case.
            memory.WriteU16((uint)(ctx.V0 - 1260), (ushort)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, ctx.V0 - 1260, 0); }
            // Bytes +1 and +0 of the selected entry are zero-extended into the halfwords at base -
            // 1126 and base - 1254; func_80106680 copies its entry the same way.
            ctx.V1 = (uint)(memory.ReadU8((uint)(ctx.A0 + 1)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            ctx.V0 = (uint)(2148663296ul);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
            memory.WriteU16((uint)(ctx.V0 - 1126), (ushort)(ctx.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, ctx.V0 - 1126, ctx.V1); }
            ctx.V1 = (uint)(memory.ReadU8((uint)(ctx.A0)));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            ctx.V0 = (uint)(2148663296ul);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
            memory.WriteU16((uint)(ctx.V0 - 1254), (ushort)(ctx.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, ctx.V0 - 1254, ctx.V1); }
        }

        /// <summary>
        /// Expects A0 to hold the object's address, which is copied to A3 for the whole routine. T0
        /// keeps 2147876864 so the record word at T0 - 22520 can be re-read after later stores.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106680(CpuContext ctx, IMemory mem)
        {
            PSMemory memory = (PSMemory)mem;

            ctx.A3 = (uint)(ctx.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 4, ctx.A3); }
            ctx.T0 = (uint)(2147876864ul);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, ctx.T0); }
            // Compares the object's +88 word with the record's first word, whereas func_8010659C
            // compared +92 with the record's second word.
            ctx.V0 = (uint)(memory.ReadU32((uint)(ctx.A3 + 88)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.A3 + 88, ctx.V0); }
            ctx.V1 = (uint)(memory.ReadU32((uint)(ctx.T0 - 22520)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, ctx.T0 - 22520, ctx.V1); }
            uint fv2__2146874869 = ctx.V0;
            uint fv3__2146874925 = ctx.V1;
            ctx.V0 = (uint)((ctx.V0 - ctx.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, ctx.V0, fv2__2146874869, fv3__2146874925); }
            // Absolute value, with the same edge case as func_8010659C: 2147483648 stays negative
            // and counts as near.
            if ((int)ctx.V0 < 0)
            {
                uint fv0__2146874971 = (uint)(0);
                uint fv1__2146874987 = ctx.V0;
                ctx.V0 = (uint)((0 - ctx.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, ctx.V0, fv0__2146874971, fv1__2146874987); }
            }
            uint fv8__2146875009 = ctx.V0;
            // Near means a distance of at most 16384. The near path continues after the if/else,
            // while the far path does all its work inside the else and returns from there.
            ctx.V0 = (uint)(((int)ctx.V0 < 16385) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 16385, ctx.V0, fv8__2146875009); }
            if (ctx.V0 != 0)
            {
                // V1 = 5 is the state byte the near path writes to +5.
                ctx.V1 = (uint)(5);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, ctx.V1); }
            }
            else
            {
                // Far case: this V1 = 5 is replaced before any use, and the state byte becomes 6.
                ctx.V1 = (uint)(5);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, ctx.V1); }
                ctx.V0 = (uint)(6);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                memory.WriteU8((uint)(ctx.A3 + 5), (byte)ctx.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.A3 + 5, ctx.V0); }
                ctx.V0 = (uint)(2148663296ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                memory.WriteU16((uint)(ctx.V0 - 1220), (ushort)(0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, ctx.V0 - 1220, 0); }
                ctx.V0 = (uint)(64);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                // The halfword 64 at +86 is written only on this far path.
                memory.WriteU16((uint)(ctx.A3 + 86), (ushort)(ctx.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, ctx.A3 + 86, ctx.V0); }
                ctx.V0 = (uint)(2148663296ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                ctx.A1 = (uint)(2148597760ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, ctx.A1); }
                uint fv1__2146874921 = ctx.A1;
                // A2 keeps the entry address 2148597760 + 29932. A1 keeps the upper part, so the
                // byte at A1 + 29932 read below is the same entry's first byte.
                ctx.A2 = (uint)(ctx.A1 + 29932);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 5, 29932, ctx.A2, fv1__2146874921); }
                memory.WriteU32((uint)(ctx.V0 - 1212), (uint)(ctx.A2));
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, ctx.V0 - 1212, ctx.A2); }
                ctx.V0 = (uint)(2148663296ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                ctx.A0 = (uint)(2148663296ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, ctx.A0); }
                memory.WriteU16((uint)(ctx.V0 - 1260), (ushort)(0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, ctx.V0 - 1260, 0); }
                ctx.V0 = (uint)(memory.ReadU32((uint)(ctx.A3 + 116)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.A3 + 116, ctx.V0); }
                // Code 4 goes to base - 1248, the field that func_8010659C fills with 7, 5 or 3.
                ctx.V1 = (uint)(4);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, ctx.V1); }
                memory.WriteU16((uint)(ctx.A0 - 1248), (ushort)(ctx.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, ctx.A0 - 1248, ctx.V1); }
                ctx.V1 = (uint)(memory.ReadU8((uint)(ctx.A1 + 29932)));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                uint fv4__2146874996 = ctx.V0;
                // Bit 14 and every higher bit of +116 are cleared, as in func_8010659C, undoing
                // the bit the near path sets.
                ctx.V0 = (uint)((ctx.V0 & 16383));
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 16383, ctx.V0, fv4__2146874996); }
                memory.WriteU32((uint)(ctx.A3 + 116), (uint)(ctx.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.A3 + 116, ctx.V0); }
                ctx.V0 = (uint)(2148663296ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                memory.WriteU16((uint)(ctx.V0 - 1254), (ushort)(ctx.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, ctx.V0 - 1254, ctx.V1); }
                ctx.V0 = (uint)(2148663296ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                // The +88 word and the record word are re-read after the stores above, and the
                // sign of their difference chooses the value for +96.
                ctx.V1 = (uint)(memory.ReadU32((uint)(ctx.A3 + 88)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, ctx.A3 + 88, ctx.V1); }
                ctx.A0 = (uint)(memory.ReadU32((uint)(ctx.T0 - 22520)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, ctx.T0 - 22520, ctx.A0); }
                ctx.A1 = (uint)(memory.ReadU8((uint)(ctx.A2 + 1)));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                uint fv2__2146875119 = ctx.V1;
                uint fv3__2146875175 = ctx.A0;
                ctx.V1 = (uint)((ctx.V1 - ctx.A0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, ctx.V1, fv2__2146875119, fv3__2146875175); }
                // Both branches store entry byte +1 at base - 1126 and differ only in V0. A zero
                // or positive difference gives 4294966912, which is -384 as a signed word; a
                // negative difference gives 384.
                if ((int)ctx.V1 >= 0)
                {
                    memory.WriteU16((uint)(ctx.V0 - 1126), (ushort)(ctx.A1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, ctx.V0 - 1126, ctx.A1); }
                }
                else
                {
                    memory.WriteU16((uint)(ctx.V0 - 1126), (ushort)(ctx.A1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, ctx.V0 - 1126, ctx.A1); }
                    ctx.V0 = (uint)(384);
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                    goto after_3;
                }
                ctx.V0 = (uint)(4294966912ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                after_3:
                memory.WriteU32((uint)(ctx.A3 + 96), (uint)(ctx.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.A3 + 96, ctx.V0); }
                ctx.V0 = (uint)(2147876864ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                // The flag at +6 is 0 when the +88 word is signed-less than the record word, and 1
                // otherwise, including when they are equal.
                ctx.V1 = (uint)(memory.ReadU32((uint)(ctx.A3 + 88)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, ctx.A3 + 88, ctx.V1); }
                uint address = (uint)(ctx.V0 - 22520);
                ctx.V0 = (uint)(memory.ReadU32(address));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address, ctx.V0); }
                uint fv6__2146875195 = ctx.V1;
                uint fv7__2146875252 = ctx.V0;
                ctx.V1 = (uint)(((int)ctx.V1 < (int)ctx.V0) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, ctx.V1, fv6__2146875195, fv7__2146875252); }
                if (ctx.V1 != 0)
                {
                    ctx.V0 = (uint)(1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                    memory.WriteU8((uint)(ctx.A3 + 6), (byte)(0));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.A3 + 6, 0); }
                }
                else
                {
                    ctx.V0 = (uint)(1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                    memory.WriteU8((uint)(ctx.A3 + 6), (byte)(ctx.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.A3 + 6, ctx.V0); }
                }
                return;
            }
            // Near path: writes state byte 5 and sets bit 14 (16384) of +116 while keeping its
            // other bits, so 291 becomes 16675.
            ctx.V0 = (uint)(memory.ReadU32((uint)(ctx.A3 + 116)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.A3 + 116, ctx.V0); }
            memory.WriteU8((uint)(ctx.A3 + 5), (byte)(ctx.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.A3 + 5, ctx.V1); }
            ctx.V1 = (uint)(memory.ReadU32((uint)(ctx.A3 + 88)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, ctx.A3 + 88, ctx.V1); }
            uint fv0__2146875072 = ctx.V0;
            ctx.V0 = (uint)((ctx.V0 | 16384));
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 16384, ctx.V0, fv0__2146875072); }
            memory.WriteU32((uint)(ctx.A3 + 116), (uint)(ctx.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.A3 + 116, ctx.V0); }
            // The record word is re-read after the stores. Both branches clear base - 1220, and
            // the sign of +88 minus the record word chooses the word for base - 1244.
            ctx.A0 = (uint)(memory.ReadU32((uint)(ctx.T0 - 22520)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, ctx.T0 - 22520, ctx.A0); }
            ctx.V0 = (uint)(2148663296ul);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
            uint fv2__2146875243 = ctx.V1;
            uint fv3__2146875332 = ctx.A0;
            ctx.V1 = (uint)((ctx.V1 - ctx.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, ctx.V1, fv2__2146875243, fv3__2146875332); }
            if ((int)ctx.V1 >= 0)
            {
                memory.WriteU16((uint)(ctx.V0 - 1220), (ushort)(0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, ctx.V0 - 1220, 0); }
            }
            else
            {
                memory.WriteU16((uint)(ctx.V0 - 1220), (ushort)(0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, ctx.V0 - 1220, 0); }
                ctx.V1 = (uint)(2148663296ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, ctx.V1); }
                // A negative difference stores 4294967104, which is -192 as a signed word, then
                // returns.
                ctx.V0 = (uint)(4294967104ul);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                memory.WriteU32((uint)(ctx.V1 - 1244), (uint)(ctx.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.V1 - 1244, ctx.V0); }
                return;
            }
            ctx.V1 = (uint)(2148663296ul);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, ctx.V1); }
            // A zero or positive difference stores 192. The near path leaves +96, +86, +6, base -
            // 1212 and the code and entry halfwords unchanged.
            ctx.V0 = (uint)(192);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
            memory.WriteU32((uint)(ctx.V1 - 1244), (uint)(ctx.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.V1 - 1244, ctx.V0); }
        }
    }
}
