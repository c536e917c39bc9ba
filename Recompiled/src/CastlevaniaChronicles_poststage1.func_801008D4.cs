/*
 * Advances a two-state timer kept in global memory, then queues one small sprite, one
 * four-cornered polygon and two 256-pixel-wide sprites into the ordering table held in S5, all
 * scrolled left by one shared counter. The method relies on register state it does not set itself.
 * T1 and T4 supply a seven-byte table. SP already points at a 512-byte frame that holds lookup
 * tables at SP+96, SP+352, SP+424, SP+456, SP+464 and SP+472, with RA and S0 to S5 saved at SP+480
 * to SP+504. A global selector byte at 0x80060000-27964 picks the entry used from each of these
 * tables. DivideA1ByV0 supplies the remainder that picks the polygon's animation cell. The method
 * ends by restoring the saved registers and releasing the frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>
/// Second stage of func_801008D4: advances the frame counters and queues
/// the screen's sprites and polygon for drawing.
/// </summary>
public static partial class CastlevaniaChronicles_poststage1
{
    /// <summary>
    /// Emulates one straight run of the original routine on the shared CpuContext, so every value
    /// travels through the emulated registers and emulated memory rather than C# locals. When
    /// Pgxp.CpuTracking is on, each register or memory change is followed by a matching PgxpCpu
    /// call. Byte loads and byte stores only invalidate the tracked value. Before each call, c.RA
    /// is loaded with the address that follows the call, so the callee sees the same register state
    /// a jump-and-link would leave.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801008D4_poststage1(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless the memory passed in is a PSMemory, because
        // the unaligned-store helpers used below exist only on that type.
        PSMemory e = (PSMemory)m;
        // lhs and rhs keep an operation's inputs after the destination register is overwritten, so
        // the PgxpCpu calls can receive both the inputs and the result.
        uint lhs, rhs;

        // Bytes 4 and 5 of the block at T4 are loaded sign-extended, but only their low eight bits
        // are used, because they are stored back as bytes.
        c.T2 = (uint)(sbyte)e.ReadU8(c.T4 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = (uint)(sbyte)e.ReadU8(c.T4 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        
        // Write sprite control values
        e.WriteWordLeft(c.SP + 475, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 475, c.T1);
        e.WriteWordRight(c.SP + 472, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 472, c.T1);
        e.WriteU8(c.SP + 476, (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 476, c.T2);
        e.WriteU8(c.SP + 477, (byte)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 477, c.T3);
        
        c.T1 = (uint)(sbyte)e.ReadU8(c.T4 + 6);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        e.WriteU8(c.SP + 478, (byte)c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 478, c.T1);
        
        // Setup sprite properties
        c.V0 = 9;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Bytes SP+59 to SP+63 belong to the block at SP+56 that is later passed to GsSortPoly.
        // They are written only here, so they keep these values when that block is queued.
        e.WriteU8(c.SP + 59, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59, c.V0);
        
        c.V0 = 44;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.SP + 63, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63, c.V0);
        
        c.V0 = 128;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The value 6 goes to two places: SP+78 in the polygon block, and SP+28 in the sprite
        // block at SP+16. The later sprites overwrite SP+28 with 7 and then 9.
        c.V1 = 6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.S2 = 0x8006_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        
        e.WriteU8(c.SP + 60, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60, c.V0);
        e.WriteU8(c.SP + 61, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 61, c.V0);
        e.WriteU8(c.SP + 62, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 62, c.V0);
        
        // This selector byte is zero-extended. It chooses the entry of every per-entry table on
        // the stack.
        c.V0 = e.ReadU8(c.S2 - 27964);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.S1 = 0x8010_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        
        e.WriteU16(c.SP + 78, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 78, c.V1);
        e.WriteU16(c.SP + 28, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 28, c.V1);
        
        // The word at 0x80100000+4340 is the timer state. State 0 runs the first branch, state 1
        // runs the second, and any other value skips both and goes straight to drawing.
        c.V1 = e.ReadU32(c.S1 + 4340);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4340, c.V1);
        c.A1 = 64;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // The word at SP+16 is the attribute field of the first sprite. A1 keeps the value 64,
        // which the state 0 branch later stores as a halfword at 0x80060000-28088.
        e.WriteU32(c.SP + 16, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16, c.A1);
        
        // A0 receives this entry's limit from a table of 4-byte words at SP+424. For example,
        // selector 2 reads the word at SP+432.
        lhs = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
        lhs = c.SP;
        rhs = c.V0;
        c.V0 = c.SP + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, lhs, rhs);
        c.A0 = e.ReadU32(c.V0 + 424);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 424, c.A0);
        
        // V0 is set to 1 only so that the else-if below can compare the state word against 1.
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        
        if (c.V1 == 0)
        {
            c.V1 = 0x8010_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The counter at 0x80100000+4348 is incremented and stored on both paths. Only an
            // exact match with the limit switches the state to 1. For example, with limit 40, a
            // stored 39 becomes 40 and the state word becomes 1. A counter already past the limit
            // keeps counting.
            c.V0 = e.ReadU32(c.V1 + 4348);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4348, c.V0);
            lhs = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, lhs);
            
            if (c.V0 != c.A0)
            {
                e.WriteU32(c.V1 + 4348, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4348, c.V0);
            }
            else
            {
                e.WriteU32(c.V1 + 4348, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4348, c.V0);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.S1 + 4340, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4340, c.V0);
            }
            
            // In state 0, this group of globals is rewritten on every call, whether or not the
            // limit was reached.
            c.V0 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            e.WriteU16(c.V0 - 28088, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0 - 28088, c.A1);
            
            c.A1 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.V0 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 14336;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // The two words at 0x80060000-22520 and the next word are the same block that is
            // passed as A0 to func_8001CC04 in state 1.
            e.WriteU32(c.V0 - 22520, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 22520, c.V1);
            
            lhs = c.V0;
            c.V0 = c.V0 - 22520;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22520, c.V0, lhs);
            c.V1 = 51200;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, 51200, c.V1, 0u);
            e.WriteU32(c.V0 + 4, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 4, c.V1);
            
            c.V0 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            e.WriteU32(c.V0 - 27904, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 27904, 0u);
            c.V0 = 512;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32(c.V1 - 27896, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27896, c.V0);
            
            c.V0 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            e.WriteU32(c.V0 - 27900, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 27900, 0u);
            
            c.V0 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The byte at 0x80060000-28080 picks the halfword stored at 0x80060000-28086: it stays
            // 0 when the byte is zero and becomes 32 otherwise. The word at 0x80060000-27892 gets
            // 256 on both paths.
            c.V1 = e.ReadU8(c.V0 - 28080);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            e.WriteU16(c.A1 - 28086, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 - 28086, 0u);
            
            if (c.V1 == 0)
            {
                e.WriteU32(c.A0 - 27892, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 27892, c.V0);
            }
            else
            {
                e.WriteU32(c.A0 - 27892, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 27892, c.V0);
                c.V0 = 32;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.A1 - 28086, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 - 28086, c.V0);
            }
        }
        else if (c.V1 == c.V0)
        {
            lhs = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, lhs);
            
            // The arguments to func_8001CC04 are A0 = 0x80060000-22520, the block written in state
            // 0, and A1 = 8192.
            c.A0 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            lhs = c.A0;
            c.A0 = c.A0 - 22520;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, lhs);
            c.A1 = 8192;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8010_09F8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            
            c.V0 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint address1 = c.V0 - 27912;
            c.V0 = e.ReadU32(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
            lhs = c.V0;
            // func_80016348 is called with A0 = 30 only when the low four bits of the word at
            // 0x80060000-27912 are zero. That happens once every 16 values of the word, for
            // example at 32 and at 48.
            c.V0 = c.V0 & 15;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, lhs);
            
            if (c.V0 != 0)
            {
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            }
            else
            {
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                c.A0 = 30;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x8010_0A18u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                
                CastlevaniaChronicles_main.func_80016348(c, m);
                
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            }
            
            // On both sub-paths, func_8001E0F0 receives A0 = S5 and A1 = 0xFFFFFFFF.
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8010_0A24u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            
            c.S0 = 0x8010_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // The word at 0x80100000+4344 counts the calls made in state 1. The rollover happens
            // only when the new value equals 288 exactly.
            c.V0 = e.ReadU32(c.S0 + 4344);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4344, c.V0);
            c.V1 = 288;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            lhs = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, lhs);
            
            if (c.V0 != c.V1)
            {
                e.WriteU32(c.S0 + 4344, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4344, c.V0);
            }
            else
            {
                // At the rollover, the code calls func_800149AC, clears both counters and the
                // state word, sets the byte at 0x80060000-28026 to 15, and advances the selector.
                // The next call therefore starts state 0 with the next entries of every table.
                e.WriteU32(c.S0 + 4344, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4344, c.V0);
                c.RA = 0x8010_0A44u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_800149AC(c, m);
                
                c.V0 = 0x8010_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                e.WriteU32(c.V0 + 4348, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 4348, 0u);
                
                c.V0 = 0x8006_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 0x8006_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                e.WriteU8(c.V0 - 27952, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 27952, 0u);
                
                // The selector is read again through S2 after the calls, which relies on S2 still
                // holding 0x80060000. The incremented value is stored as a byte, so 255 wraps to
                // 0.
                c.V0 = e.ReadU8(c.S2 - 27964);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = 15;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                
                e.WriteU32(c.S1 + 4340, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 4340, 0u);
                e.WriteU32(c.S0 + 4344, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 4344, 0u);
                e.WriteU8(c.A0 - 28026, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 - 28026, c.V1);
                
                lhs = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, lhs);
                e.WriteU8(c.S2 - 27964, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 - 27964, c.V0);
            }
        }
        
        // The block at SP+16 is filled in the field order of the libgs GsSPRITE record: attribute,
        // x, y, w, h, tpage, u, v, cx, cy. GsSortFastSprite receives A0 = SP+16, the ordering
        // table in A1 = S5, and the priority in A2.
        lhs = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, lhs);
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
        
        c.V0 = 384;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 32, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
        c.V0 = 128;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        
        c.S1 = 0x8006_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        c.S0 = 0x8006_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        lhs = c.SP;
        c.T0 = c.SP + 352;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 29, 352, c.T0, lhs);
        c.S4 = 0x8010_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
        
        e.WriteU16(c.SP + 34, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
        c.V0 = e.ReadU32(c.S1 - 27912);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 - 27912, c.V0);
        // The selector is re-read at this point, so after a rollover the drawing already uses the
        // new entry.
        c.V1 = e.ReadU8(c.S0 - 27964);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // A3 is the low halfword of the state 0 counter. It is subtracted from every x position
        // below, which scrolls the items left as the counter grows.
        c.A3 = e.ReadU16(c.S4 + 4348);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S4 + 4348, c.A3);
        c.A2 = 11;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        e.WriteU8(c.SP + 31, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, 0u);
        
        // The u byte is (word << 1) & 48, which moves bits 3 and 4 of the word into bits 4 and 5.
        // For example, 8 gives 16, 24 gives 48, and 32 gives 0, so u changes every 8 values and
        // repeats every 32.
        lhs = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, lhs);
        lhs = c.V0;
        c.V0 = c.V0 & 48;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 48, c.V0, lhs);
        e.WriteU8(c.SP + 30, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
        
        // The position table at SP+352 has 8 bytes per entry: x at offset 0 and y at offset 4.
        // Because the low three bits of i << 3 are zero, OR-ing in 4 equals adding 4. For example,
        // selector 3 reads SP+376 and SP+380.
        lhs = c.V1;
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, lhs);
        lhs = c.T0;
        rhs = c.V0;
        c.V0 = c.T0 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, lhs, rhs);
        
        lhs = c.V1;
        c.V1 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, lhs);
        lhs = c.V1;
        c.V1 = c.V1 | 4;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 4, c.V1, lhs);
        uint address2 = c.V0;
        c.V0 = e.ReadU16(address2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
        lhs = c.T0;
        rhs = c.V1;
        c.T0 = c.T0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 3, c.T0, lhs, rhs);
        
        lhs = c.V0;
        rhs = c.A3;
        c.V0 = c.V0 - c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, lhs, rhs);
        e.WriteU16(c.SP + 20, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
        
        c.V1 = e.ReadU16(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0, c.V1);
        
        // Width and height are both set to 16 for this sprite.
        c.V0 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 24, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
        e.WriteU16(c.SP + 26, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
        e.WriteU16(c.SP + 22, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
        
        // GsSortFastSprite
        c.RA = 0x8010_0AF4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The sprite is queued at priority 11. After this call, only S0 to S5 are relied on to
        // hold their values.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        
        // Vertex positions for the polygon
        c.V0 = 8280;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // A2 is the selector and A1 is the full word at 0x80060000-27912. T0 points at this
        // entry's divisor in the seven-byte table at SP+472.
        c.A2 = e.ReadU8(c.S0 - 27964);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        c.A1 = e.ReadU32(c.S1 - 27912);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 - 27912, c.A1);
        lhs = c.SP;
        c.T0 = c.SP + 472;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 29, 472, c.T0, lhs);
        
        e.WriteU16(c.SP + 70, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 70, c.V0);
        lhs = c.T0;
        rhs = c.A2;
        c.T0 = c.T0 + c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 6, c.T0, lhs, rhs);
        
        c.V0 = e.ReadU8(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        lhs = c.A1;
        // The arithmetic shift by 3 makes the animation cell change only once every 8 values of
        // the word.
        c.A1 = (uint)((int)c.A1 >> 3); // SRA - arithmetic shift
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 3, c.A1, lhs);
        
        // The remainder in HI picks the cell. For example, a word of 100 becomes 12 after the
        // shift, and with divisor 5 the remainder is 2. A negative word gives a negative
        // remainder.
        DivideA1ByV0(c, m);
        c.A0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(4, c.A0, c.HI);
        
        // A3 points at this entry's base byte in the table at SP+456. Later, A0 points at the
        // entry's byte in the table at SP+464.
        lhs = c.SP;
        c.A3 = c.SP + 456;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 456, c.A3, lhs);
        lhs = c.A3;
        rhs = c.A2;
        c.A3 = c.A3 + c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 6, c.A3, lhs, rhs);
        c.V0 = e.ReadU8(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        
        // The remainder is multiplied by 24 using shifts and adds: (r*2 + r) * 8. Remainder 2
        // gives 48, so the cell starts 48 past the base byte.
        lhs = c.A0;
        c.V1 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, lhs);
        lhs = c.V1;
        rhs = c.A0;
        c.V1 = c.V1 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
        lhs = c.V1;
        c.V1 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, lhs);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        
        lhs = c.SP;
        c.A0 = c.SP + 464;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 464, c.A0, lhs);
        lhs = c.A0;
        rhs = c.A2;
        c.A0 = c.A0 + c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, lhs, rhs);
        
        // The first corner's byte pair is (base + 24r, second base). Because only the low byte is
        // stored, values above 255 wrap.
        e.WriteU8(c.SP + 68, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68, c.V0);
        c.V0 = e.ReadU8(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        e.WriteU8(c.SP + 69, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 69, c.V0);
        
        // The division is repeated with the same A1 and the same divisor, so it yields the same
        // remainder. All four corners therefore use one 24-by-24 cell.
        c.V0 = e.ReadU8(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        DivideA1ByV0(c, m);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        
        lhs = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, lhs);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        c.V1 = e.ReadU8(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        lhs = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, lhs);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        lhs = c.V1;
        // The second corner adds 24 to the first byte, the third corner adds 24 to the second
        // byte, and the fourth corner adds 24 to both.
        c.V1 = c.V1 + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 24, c.V1, lhs);
        
        e.WriteU8(c.SP + 76, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 76, c.V1);
        c.V0 = e.ReadU8(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        e.WriteU8(c.SP + 77, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 77, c.V0);
        
        c.V0 = e.ReadU8(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        DivideA1ByV0(c, m);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        
        lhs = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, lhs);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        c.V1 = e.ReadU8(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        lhs = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, lhs);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        
        e.WriteU8(c.SP + 84, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 84, c.V1);
        c.V0 = e.ReadU8(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        lhs = c.V0;
        c.V0 = c.V0 + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 24, c.V0, lhs);
        e.WriteU8(c.SP + 85, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 85, c.V0);
        
        c.V0 = e.ReadU8(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        DivideA1ByV0(c, m);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        
        // A2 becomes the selector plus one. It is used to locate this entry's record of corner
        // positions.
        lhs = c.A2;
        c.A2 = c.A2 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, lhs);
        lhs = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, lhs);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        lhs = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, lhs);
        c.V1 = e.ReadU8(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.A3 = e.ReadU16(c.S4 + 4348);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S4 + 4348, c.A3);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        lhs = c.V1;
        c.V1 = c.V1 + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 24, c.V1, lhs);
        
        e.WriteU8(c.SP + 92, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 92, c.V1);
        c.V0 = e.ReadU8(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        lhs = c.SP;
        c.V1 = c.SP + 96;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 96, c.V1, lhs);
        lhs = c.V0;
        c.V0 = c.V0 + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 24, c.V0, lhs);
        e.WriteU8(c.SP + 93, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 93, c.V0);
        
        // Records at SP+96 are 32 bytes long, so the entry for selector i starts at
        // SP+96+32*(i+1). For example, selector 0 starts at SP+128. Each record holds eight 4-byte
        // slots, and only the low halfword of each slot is read.
        lhs = c.A2;
        c.V0 = c.A2 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 5, c.V0, lhs);
        lhs = c.V1;
        rhs = c.V0;
        c.V0 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
        uint address3 = c.V0;
        c.V0 = e.ReadU16(address3);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address3, c.V0);
        // A2 becomes 8*(i+1), the index of the record's first slot. Slot k is read from V1 +
        // (A2+k)*4.
        lhs = c.A2;
        c.A2 = c.A2 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 3, c.A2, lhs);
        // The even slots are x positions, and each has the scroll counter subtracted. The odd
        // slots are y positions, which are copied unchanged.
        lhs = c.V0;
        rhs = c.A3;
        c.V0 = c.V0 - c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, lhs, rhs);
        e.WriteU16(c.SP + 64, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 64, c.V0);
        
        lhs = c.A2;
        c.V0 = c.A2 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 1, c.V0, lhs);
        lhs = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
        lhs = c.V1;
        rhs = c.V0;
        c.V0 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
        uint address4 = c.V0;
        c.V0 = e.ReadU16(address4);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address4, c.V0);
        e.WriteU16(c.SP + 66, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 66, c.V0);
        
        lhs = c.A2;
        c.V0 = c.A2 + 2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 2, c.V0, lhs);
        lhs = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
        lhs = c.V1;
        rhs = c.V0;
        c.V0 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
        uint address5 = c.V0;
        c.V0 = e.ReadU16(address5);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address5, c.V0);
        lhs = c.V0;
        rhs = c.A3;
        c.V0 = c.V0 - c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, lhs, rhs);
        e.WriteU16(c.SP + 72, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 72, c.V0);
        
        lhs = c.A2;
        c.V0 = c.A2 + 3;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 3, c.V0, lhs);
        lhs = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
        lhs = c.V1;
        rhs = c.V0;
        c.V0 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
        uint address6 = c.V0;
        c.V0 = e.ReadU16(address6);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address6, c.V0);
        e.WriteU16(c.SP + 74, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 74, c.V0);
        
        lhs = c.A2;
        c.V0 = c.A2 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 4, c.V0, lhs);
        lhs = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
        lhs = c.V1;
        rhs = c.V0;
        c.V0 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
        uint address7 = c.V0;
        c.V0 = e.ReadU16(address7);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address7, c.V0);
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
        lhs = c.V0;
        rhs = c.A3;
        c.V0 = c.V0 - c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, lhs, rhs);
        e.WriteU16(c.SP + 80, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 80, c.V0);
        
        lhs = c.A2;
        c.V0 = c.A2 + 5;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 5, c.V0, lhs);
        lhs = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
        lhs = c.V1;
        rhs = c.V0;
        c.V0 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
        uint address8 = c.V0;
        c.V0 = e.ReadU16(address8);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address8, c.V0);
        lhs = c.SP;
        c.A0 = c.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, lhs);
        e.WriteU16(c.SP + 82, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 82, c.V0);
        
        lhs = c.A2;
        c.V0 = c.A2 + 6;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 6, c.V0, lhs);
        lhs = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
        lhs = c.V1;
        rhs = c.V0;
        c.V0 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
        // For the last slot, V1 is advanced rather than V0, so the read from V1 after this step
        // reaches slot 7.
        lhs = c.A2;
        c.A2 = c.A2 + 7;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 7, c.A2, lhs);
        lhs = c.A2;
        c.A2 = c.A2 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, lhs);
        uint address9 = c.V0;
        c.V0 = e.ReadU16(address9);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address9, c.V0);
        lhs = c.V1;
        rhs = c.A2;
        c.V1 = c.V1 + c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, lhs, rhs);
        lhs = c.V0;
        rhs = c.A3;
        c.V0 = c.V0 - c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, lhs, rhs);
        e.WriteU16(c.SP + 88, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 88, c.V0);
        
        c.V0 = e.ReadU16(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
        // GsSortPoly receives A0 = SP+56 (set above), A1 = S5 and priority 16.
        c.A2 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        e.WriteU16(c.SP + 90, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 90, c.V0);
        
        c.RA = 0x8010_0D68u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortPoly(c, m);
        
        // The attribute 0x01000040 is built from an upper-half constant OR 64. It is stored once
        // and shared by both wide sprites that follow.
        c.V0 = 16777216;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        lhs = c.V0;
        c.V0 = c.V0 | 64;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, lhs);
        
        lhs = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, lhs);
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
        c.A2 = 31;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        
        e.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        
        c.V0 = 7;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // These constants are kept in S0 to S3 so they still hold their values after the next
        // GsSortFastSprite call, where they are reused for the last sprite.
        c.S3 = 448;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        c.S1 = 224;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        c.S2 = 32;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        
        e.WriteU16(c.SP + 28, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
        c.V0 = e.ReadU16(c.S4 + 4348);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 4348, c.V0);
        c.S0 = 256;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        
        // u and v are cleared here and are not written again, so the last sprite also uses 0 and
        // 0.
        e.WriteU8(c.SP + 30, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, 0u);
        e.WriteU8(c.SP + 31, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, 0u);
        
        e.WriteU16(c.SP + 32, (ushort)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 32, c.S3);
        e.WriteU16(c.SP + 34, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 34, c.S1);
        e.WriteU16(c.SP + 22, (ushort)c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 22, c.S2);
        e.WriteU16(c.SP + 24, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);
        e.WriteU16(c.SP + 26, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
        
        lhs = c.S0;
        rhs = c.V0;
        // x = 256 minus the scroll counter. For example, a counter of 100 gives x = 156, and the
        // next sprite is placed at 412. With a width of 256, the two sprites sit edge to edge.
        c.V0 = c.S0 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, lhs, rhs);
        e.WriteU16(c.SP + 20, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
        
        c.RA = 0x8010_0DC4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        
        // Final sprite operations
        lhs = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, lhs);
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
        c.A2 = 31;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        
        // The last sprite reuses the attribute, u, v and priority 31. Only tpage (9), cy (225) and
        // x differ. y, w, h and cx are written again with the same values.
        c.V1 = e.ReadU16(c.S4 + 4348);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S4 + 4348, c.V1);
        c.V0 = 9;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        
        e.WriteU16(c.SP + 28, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
        c.V0 = 225;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        
        e.WriteU16(c.SP + 34, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
        c.V0 = 512;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        
        e.WriteU16(c.SP + 32, (ushort)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 32, c.S3);
        e.WriteU16(c.SP + 22, (ushort)c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 22, c.S2);
        e.WriteU16(c.SP + 24, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);
        e.WriteU16(c.SP + 26, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
        
        lhs = c.V0;
        rhs = c.V1;
        // x = 512 minus the scroll counter, which keeps this sprite exactly one sprite width to
        // the right of the previous one.
        c.V0 = c.V0 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        e.WriteU16(c.SP + 20, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
        
        c.RA = 0x8010_0E04u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        
        // Stack frame cleanup
        c.RA = e.ReadU32(c.SP + 504);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 504, c.RA);
        c.S5 = e.ReadU32(c.SP + 500);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 500, c.S5);
        c.S4 = e.ReadU32(c.SP + 496);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 496, c.S4);
        c.S3 = e.ReadU32(c.SP + 492);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 492, c.S3);
        c.S2 = e.ReadU32(c.SP + 488);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 488, c.S2);
        c.S1 = e.ReadU32(c.SP + 484);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 484, c.S1);
        c.S0 = e.ReadU32(c.SP + 480);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 480, c.S0);
        lhs = c.SP;
        // Adding 512 releases the whole frame. After this, the tables built at SP+96 to SP+478 are
        // no longer part of the stack.
        c.SP = c.SP + 512;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 512, c.SP, lhs);
    }

    /// <summary>
    /// Signed division of A1 by V0 into LO/HI, with the trap checks for a
    /// zero divisor and for overflow.
    /// </summary>
    private static void DivideA1ByV0(CpuContext c, IMemory m)
    {
        // The operands are copied so the PgxpCpu.Div call below gets the original dividend and
        // divisor.
        uint dividend = c.A1;
        uint divisor = c.V0;
        // With a zero divisor, LO and HI keep whatever values they held before the call.
        if (divisor != 0)
        {
            // int.MinValue divided by -1 overflows, and C# throws in that case. This pair is
            // therefore set directly to quotient 0x80000000 and remainder 0.
            if (dividend == 0x8000_0000u && divisor == uint.MaxValue)
            {
                c.LO = 0x8000_0000u;
                c.HI = 0;
            }
            else
            {
                // C# division truncates toward zero, and the remainder takes the sign of the
                // dividend. For example, -7 by 2 gives LO = -3 and HI = -1.
                c.LO = (uint)((int)dividend / (int)divisor);
                c.HI = (uint)((int)dividend % (int)divisor);
            }
        }
        if (Pgxp.CpuTracking) PgxpCpu.Div(5, 2, c.HI, c.LO, dividend, divisor, true);
        
        // Bios.Break runs only after the result has been set and Pgxp updated. A zero divisor
        // still reaches this point.
        if (c.V0 == 0) Bios.Break(c, m);
        
        // At is loaded with -1 and then 0x80000000 as the two comparands. Bios.Break runs again
        // only when the divisor is -1 and the dividend is 0x80000000.
        c.At = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
        bool divisorIsMinusOne = c.V0 == c.At;
        c.At = 0x8000_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        if (divisorIsMinusOne && c.A1 == c.At) Bios.Break(c, m);
    }
}
