/*
 * Advances a multi-phase sequence once per call for the value passed in A0. A signed halfword acts
 * as the phase and a shared word acts as the counter. The phase is tested in turn against 1, 2, 3,
 * the set 17/19/21 and the set 16/18/20. Each matching block calls helpers with the counter, bumps
 * the counter and, once it passes that block's limit, runs a common advance step: bump a byte,
 * call func_80018720, store 15 or 18 in the byte at -28026, zero the counter. Phase 2 also fires
 * timed effects at fixed counter values, including two walks over an 84-entry table of 180-byte
 * records. Every path ends with the same three helper calls on the argument and an increment of a
 * separate word.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Recovered game function <c>func_80101aa8</c> at 0x80101AA8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80101AA8(CpuContext c, IMemory m)
        {
            // The runtime passes the IMemory interface, and the cast to PSMemory gives the typed
            // ReadU8/U16/U32 and WriteU8/U16/U32 helpers used throughout. The cast throws
            // InvalidCastException if any other IMemory implementation is passed in.
            PSMemory e = (PSMemory)m;
            uint _sp = c.SP;
            // Reserves a 32-byte stack frame. S0, S1 and RA are stored at offsets 16, 20 and 24
            // and reloaded from the same slots just before the frame is released at the end. Each
            // Pgxp call that follows an operation mirrors it into the precision tracker, and only
            // when Pgxp.CpuTracking is set.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((c.SP - _sp))), c.SP, _sp);
            
            // S1 is saved before it is overwritten, because the exit code restores it for the
            // caller.
            e.WriteU32(c.SP + 20U, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17,c.SP + 20U, c.S1);
            // The argument is parked in S1 so it survives the helper calls below. Later blocks
            // pass it again, as A0 or as A1, to several of those helpers.
            c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            
            // 0x80060000 is the common base for most globals here. They are reached as negative
            // offsets from it; for example, the phase halfword is at base - 28034 and the counter
            // bumped by the advance step is the byte at base - 27952.
            c.V0 = 2147876864U;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            
            // Loads the phase sign-extended. A stored 0xFFFF therefore becomes 0xFFFFFFFF and
            // matches none of the small positive phase numbers tested in this routine.
            c.V1 = unchecked((uint)(short)e.ReadU16(c.V0 - 28034U));
            if(Pgxp.CpuTracking) PgxpCpu.Lh(3,c.V0 - 28034U, c.V1);
            
            c.V0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            // RA must be saved because every helper call below first loads RA with its own
            // return-address constant, overwriting the caller's value.
            e.WriteU32(c.SP + 24U, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31,c.SP + 24U, c.RA);
            
            // Start of the phase-1 block. S0 is written to its slot on both sides of this branch
            // because the exit code reloads S0 from that slot on every path.
            if (c.V1 != c.V0)
            {
                e.WriteU32(c.SP + 16U, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16,c.SP + 16U, c.S0);
            }
            else
            {
                e.WriteU32(c.SP + 16U, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16,c.SP + 16U, c.S0);
                
                // S0 = 0x80110000 is the base of the shared counter word at S0 + 29848. Every
                // phase block reads, bumps and resets that word through this base.
                c.S0 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                
                c.RA = 2148539092U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Nothing since entry has changed A0, so func_80022118 receives the original
                // argument here, the same value that S1 holds.
                CastlevaniaChronicles_main.func_80022118(c, m);
                
                // func_8001903C receives the counter as it stood before this call's increment.
                c.A0 = e.ReadU32(c.S0 + 29848U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 29848U, c.A0);
                
                c.RA = 2148539104U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001903C(c, m);
                
                // The counter is read again from memory after the call instead of reusing A0. It
                // is incremented by one and stored back before the limit test.
                c.V0 = e.ReadU32(c.S0 + 29848U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 29848U, c.V0);
                uint _v0_1 = c.V0;
                c.V0 = c.V0 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_1))), c.V0, _v0_1);
                
                e.WriteU32(c.S0 + 29848U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0 + 29848U, c.V0);
                uint _v0_2 = c.V0;
                // Signed compare: the advance step runs once the stored counter reaches 352.
                // Starting from 0, the 352nd call in phase 1 stores 352, fails the < 352 test and
                // enters the block below.
                c.V0 = (int)c.V0 < 352 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(352)), c.V0, _v0_2);
                
                if (c.V0 == 0u)
                {
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    
                    c.V1 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    
                    c.A0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    
                    // Common advance step, repeated at the end of phases 1, 2, 3 and both grouped
                    // phases. It reads the byte at base - 27952 and the byte at base - 27964,
                    // increments the first, stores it back and calls func_80018720.
                    c.V0 = e.ReadU8(c.V1 - 27952U);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    
                    // A0 is loaded before any store, so func_80018720 sees the byte at base -
                    // 27964 as it was when this step began.
                    c.A0 = e.ReadU8(c.A0 - 27964U);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    uint _v0_3 = c.V0;
                    c.V0 = c.V0 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_3))), c.V0, _v0_3);
                    
                    // WriteU8 keeps only the low byte, and masking with 255 gives A1 the same
                    // stored value. For example, a byte holding 255 becomes 0 in memory and A1 =
                    // 256 & 255 = 0.
                    e.WriteU8(c.V1 - 27952U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952U, c.V0);
                    uint _v0_4 = c.V0;
                    c.A1 = c.V0 & 255U;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, unchecked((ushort)(255)), c.A1, _v0_4);
                    
                    c.RA = 2148539164U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_80018720 is called with A0 = the unchanged byte at base - 27964 and A1
                    // = the newly stored byte at base - 27952.
                    CastlevaniaChronicles_main.func_80018720(c, m);
                    
                    c.V1 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    
                    c.V0 = 15U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    
                    // After the call, the byte at base - 28026 is set to 15. The advance steps of
                    // phases 1 to 3 all write 15 here, while both grouped phases write 18.
                    e.WriteU8(c.V1 - 28026U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026U, c.V0);
                    
                    // The counter is zeroed so the next block that uses it starts from 0. If the
                    // phase-2 test below also matches in this same call, that block sees a counter
                    // of 0 and takes its initialisation path.
                    e.WriteU32(c.S0 + 29848U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.S0 + 29848U, 0u);
                }
            }
            // V0 gets the global base on both sides of the branch so the phase reload just below
            // has a valid base whichever way the branch went.
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            
            // Phase-2 test. The phase is reloaded from memory rather than reusing V1, so a value
            // changed by the helpers called above is honoured here.
            c.V1 = unchecked((uint)(short)e.ReadU16(c.V0 - 28034U));
            if(Pgxp.CpuTracking) PgxpCpu.Lh(3,c.V0 - 28034U, c.V1);
            
            c.V0 = 2U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            if (c.V1 != c.V0)
            {
                c.V0 = 2147876864U;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                
                c.RA = 2148539208U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The argument is passed from S1 to func_80022118 before the counter is examined.
                CastlevaniaChronicles_main.func_80022118(c, m);
                
                c.V0 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                
                // A counter of 0 selects the one-time initialisation path below. Any other value
                // goes straight to the counter-range effects that follow it.
                uint _address = c.V0 + 29848U;
                c.V0 = e.ReadU32(_address);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _address, c.V0);
                
                if (c.V0 != 0u)
                {
                    c.S0 = 2148597760U;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                }
                else
                {
                    c.S0 = 2148597760U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    
                    c.V1 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    
                    // Reads the halfword at base - 27876. Any nonzero value is replaced by 1 and
                    // zero is left alone, so afterwards it holds only 0 or 1; for example, 5
                    // becomes 1. Both branches load 1 into V0, but only the nonzero branch stores
                    // it.
                    c.V0 = e.ReadU16(c.V1 - 27876U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2,c.V1 - 27876U, c.V0);
                    
                    if (c.V0 == 0u)
                    {
                        c.V0 = 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        
                        e.WriteU16(c.V1 - 27876U, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.V1 - 27876U, c.V0);
                    }
                    
                    c.A0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint _a0_5 = c.A0;
                    // A0 = base - 7200 is passed as the first argument to func_8001BF80.
                    // func_80028744 follows with no arguments set here.
                    c.A0 = c.A0 - 7200U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((c.A0 - _a0_5))), c.A0, _a0_5);
                    
                    c.RA = 2148539264U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_8001BF80(c, m);
                    
                    c.S0 = 2148597760U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    
                    c.RA = 2148539272U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028744(c, m);
                    
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint _v0_6 = c.V0;
                    // V0 becomes the block at base - 22520, which is the same block passed to
                    // func_8001CC04 in the grouped phases. Here its halfword at +24 is set to 1,
                    // halfwords +32 and +34 are cleared, and bytes +38 and +45 are cleared.
                    c.V0 = c.V0 - 22520U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_6))), c.V0, _v0_6);
                    
                    c.V1 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    
                    e.WriteU16(c.V0 + 24U, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3,c.V0 + 24U, c.V1);
                    
                    e.WriteU16(c.V0 + 34U, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0,c.V0 + 34U, 0u);
                    
                    e.WriteU16(c.V0 + 32U, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0,c.V0 + 32U, 0u);
                    
                    e.WriteU8(c.V0 + 45U, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 45U, 0u);
                    
                    e.WriteU8(c.V0 + 38U, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 38U, 0u);
                }
                
                // The counter is loaded once into A0 and reused for both the 32..159 test and the
                // comparison with 160. The later range tests reload it from memory.
                c.A0 = e.ReadU32(c.S0 + 29848U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 29848U, c.A0);
                uint _a0_7 = c.A0;
                // Unsigned range check: counter - 32 < 128 holds only for counters 32 to 159,
                // because smaller values wrap to huge unsigned numbers. For example, 31 gives
                // 0xFFFFFFFF (fails), 32 gives 0 (passes), 159 gives 127 (passes) and 160 gives
                // 128 (fails).
                c.V0 = c.A0 - 32U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)((c.V0 - _a0_7))), c.V0, _a0_7);
                
                uint _v0_8 = c.V0;
                c.V0 = c.V0 < 128U ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)(128)), c.V0, _v0_8);
                
                if (c.V0 == 0u)
                {
                    c.V1 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.V1 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    
                    // The halfword at base - 28088 loses 1 on each call with a counter of 32 to
                    // 159, 128 times in all. The same halfword is decremented again for counters
                    // 224 to 351.
                    c.V0 = e.ReadU16(c.V1 - 28088U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2,c.V1 - 28088U, c.V0);
                    uint _v0_9 = c.V0;
                    c.V0 = c.V0 - 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_9))), c.V0, _v0_9);
                    
                    e.WriteU16(c.V1 - 28088U, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.V1 - 28088U, c.V0);
                }
                
                c.V0 = 160U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                
                // func_80015C88 is called with A0 = 7 only when the counter is exactly 160. The
                // same call is made again at counter 224.
                if (c.A0 == c.V0)
                {
                    c.A0 = 7U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    
                    c.RA = 2148539364U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                }
                c.V0 = e.ReadU32(c.S0 + 29848U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 29848U, c.V0);
                uint _v0_10 = c.V0;
                c.V0 = c.V0 - 160U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_10))), c.V0, _v0_10);
                
                uint _v0_11 = c.V0;
                // counter - 160 < 3 (unsigned) selects counters 160, 161 and 162, so the record
                // walk below runs on three consecutive calls.
                c.V0 = c.V0 < 3U ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)(3)), c.V0, _v0_11);
                
                if (c.V0 == 0u)
                {
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    
                    c.A0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    
                    c.A1 = 12U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    
                    uint _v0_12 = c.V0;
                    // V1 starts at the first record, at base - 22456. A0 counts records from 0 and
                    // A1 holds the type value 12 that is compared on each pass.
                    c.V1 = c.V0 - 22456U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)((c.V1 - _v0_12))), c.V1, _v0_12);
                    
                    // Walks 84 records of 180 bytes each; the loop exits once the index reaches
                    // 84.
                    while (true)
                    {
                        // Interrupts are polled once per record, 84 times per walk.
                        Interrupts.Poll(c, m);
                        c.V0 = e.ReadU8(c.V1 + 1U);
                        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        
                        // Only records whose byte at +1 equals 12 are changed. Their halfword at
                        // +84 gains 1 per call, so across counters 160 to 162 each such record
                        // gains 3 in all.
                        if (c.V0 == c.A1)
                        {
                            c.V0 = e.ReadU16(c.V1 + 84U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2,c.V1 + 84U, c.V0);
                            uint _v0_13 = c.V0;
                            c.V0 = c.V0 + 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_13))), c.V0, _v0_13);
                            
                            e.WriteU16(c.V1 + 84U, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.V1 + 84U, c.V0);
                        }
                        uint _a0_14 = c.A0;
                        c.A0 = c.A0 + 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((c.A0 - _a0_14))), c.A0, _a0_14);
                        uint _a0_15 = c.A0;
                        // Signed compare against 84 breaks out after index 83, so exactly 84
                        // records are examined. The pointer advance sits after the break, so V1
                        // moves to the next record only when another iteration follows.
                        c.V0 = (int)c.A0 < 84 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)(84)), c.V0, _a0_15);
                        
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        uint _v1_16 = c.V1;
                        c.V1 = c.V1 + 180U;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((c.V1 - _v1_16))), c.V1, _v1_16);
                    }
                    uint _v1_17 = c.V1;
                    c.V1 = c.V1 + 180U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((c.V1 - _v1_17))), c.V1, _v1_17);
                }
                
                c.S0 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                
                c.V0 = e.ReadU32(c.S0 + 29848U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 29848U, c.V0);
                uint _v0_18 = c.V0;
                c.V0 = c.V0 - 160U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_18))), c.V0, _v0_18);
                
                uint _v0_19 = c.V0;
                // counter - 160 < 48 (unsigned) selects counters 160 to 207, which is 48
                // consecutive calls.
                c.V0 = c.V0 < 48U ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)(48)), c.V0, _v0_19);
                
                if (c.V0 == 0u)
                {
                    c.A0 = 256U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                else
                {
                    c.A0 = 256U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    
                    c.A1 = 32768U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, unchecked((ushort)(32768)), c.A1, 0u);
                    
                    c.A2 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    
                    c.RA = 2148539488U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // On each of those 48 calls, func_8001ADB0 is called with A0 = 256, A1 = 32768
                    // and A2 = 0.
                    CastlevaniaChronicles_main.func_8001ADB0(c, m);
                    
                    c.V1 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint _v1_20 = c.V1;
                    c.V1 = c.V1 - 22520U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((c.V1 - _v1_20))), c.V1, _v1_20);
                    
                    // The byte at +29 of the block at base - 22520 is incremented on every call in
                    // the 160..207 range, wrapping within 8 bits.
                    c.V0 = e.ReadU8(c.V1 + 29U);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint _v0_21 = c.V0;
                    c.V0 = c.V0 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_21))), c.V0, _v0_21);
                    
                    e.WriteU8(c.V1 + 29U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 29U, c.V0);
                }
                
                c.V1 = e.ReadU32(c.S0 + 29848U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 29848U, c.V1);
                
                c.V0 = 224U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                
                // Second one-shot point: func_80015C88 is called with 7 when the counter equals
                // 224.
                if (c.V1 == c.V0)
                {
                    c.A0 = 7U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    
                    c.RA = 2148539536U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                }
                c.V0 = e.ReadU32(c.S0 + 29848U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 29848U, c.V0);
                uint _v0_22 = c.V0;
                c.V0 = c.V0 - 224U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_22))), c.V0, _v0_22);
                
                uint _v0_23 = c.V0;
                // counter - 224 < 128 (unsigned) selects counters 224 to 351, ending one call
                // before the 352 limit checked below.
                c.V0 = c.V0 < 128U ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)(128)), c.V0, _v0_23);
                
                if (c.V0 == 0u)
                {
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    
                    // The halfword at base - 28088 is loaded here and decremented after the byte
                    // store below.
                    c.V1 = e.ReadU16(c.V0 - 28088U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3,c.V0 - 28088U, c.V1);
                    
                    c.A0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    
                    // base - 22491 equals (base - 22520) + 29, so this clears the byte that was
                    // incremented during counters 160 to 207. It is cleared again on every call in
                    // this range.
                    e.WriteU8(c.A0 - 22491U, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 - 22491U, 0u);
                    uint _v1_24 = c.V1;
                    c.V1 = c.V1 - 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((c.V1 - _v1_24))), c.V1, _v1_24);
                    
                    e.WriteU16(c.V0 - 28088U, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3,c.V0 - 28088U, c.V1);
                }
                
                c.V0 = e.ReadU32(c.S0 + 29848U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 29848U, c.V0);
                uint _v0_25 = c.V0;
                c.V0 = c.V0 - 224U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_25))), c.V0, _v0_25);
                
                uint _v0_26 = c.V0;
                c.V0 = c.V0 < 3U ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)(3)), c.V0, _v0_26);
                
                if (c.V0 == 0u)
                {
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    
                    c.A0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    
                    c.A1 = 12U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    
                    uint _v0_27 = c.V0;
                    // V1 is aimed at the +84 halfword of the first record rather than at the
                    // record's start. The type byte is therefore read at V1 - 83, which is record
                    // + 1, the same field the first walk tests.
                    c.V0 = c.V0 - 22456U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_27))), c.V0, _v0_27);
                    
                    uint _v0_28 = c.V0;
                    c.V1 = c.V0 + 84U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)((c.V1 - _v0_28))), c.V1, _v0_28);
                    
                    // Same 84-record walk as the one for counters 160 to 162, run for counters 224
                    // to 226.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = e.ReadU8(c.V1 - 83U);
                        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        
                        if (c.V0 == c.A1)
                        {
                            // Records whose byte at +1 is 12 lose 1 per call, 3 over counters 224
                            // to 226. For records that still hold 12, this cancels the +3 added
                            // during counters 160 to 162.
                            c.V0 = e.ReadU16(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2,c.V1, c.V0);
                            uint _v0_29 = c.V0;
                            c.V0 = c.V0 - 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_29))), c.V0, _v0_29);
                            
                            e.WriteU16(c.V1, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.V1, c.V0);
                        }
                        uint _a0_30 = c.A0;
                        c.A0 = c.A0 + 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((c.A0 - _a0_30))), c.A0, _a0_30);
                        uint _a0_31 = c.A0;
                        c.V0 = (int)c.A0 < 84 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)(84)), c.V0, _a0_31);
                        
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        uint _v1_32 = c.V1;
                        c.V1 = c.V1 + 180U;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((c.V1 - _v1_32))), c.V1, _v1_32);
                    }
                    uint _v1_33 = c.V1;
                    c.V1 = c.V1 + 180U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((c.V1 - _v1_33))), c.V1, _v1_33);
                }
                
                c.S0 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                
                // The increment comes after all the range tests, so those tests saw the value from
                // before this call. For example, a counter of 351 runs the 224..351 step, then
                // becomes 352 and triggers the advance step below.
                c.V0 = e.ReadU32(c.S0 + 29848U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 29848U, c.V0);
                uint _v0_34 = c.V0;
                c.V0 = c.V0 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_34))), c.V0, _v0_34);
                
                e.WriteU32(c.S0 + 29848U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0 + 29848U, c.V0);
                uint _v0_35 = c.V0;
                // Same signed 352 limit as phase 1. Crossing it runs the common advance step with
                // the byte value 15.
                c.V0 = (int)c.V0 < 352 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(352)), c.V0, _v0_35);
                
                if (c.V0 != 0u)
                {
                    c.V0 = 2147876864U;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    
                    c.V1 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    
                    c.A0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    
                    c.V0 = e.ReadU8(c.V1 - 27952U);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    
                    c.A0 = e.ReadU8(c.A0 - 27964U);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    uint _v0_36 = c.V0;
                    c.V0 = c.V0 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_36))), c.V0, _v0_36);
                    
                    e.WriteU8(c.V1 - 27952U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952U, c.V0);
                    uint _v0_37 = c.V0;
                    c.A1 = c.V0 & 255U;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, unchecked((ushort)(255)), c.A1, _v0_37);
                    
                    c.RA = 2148539732U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80018720(c, m);
                    
                    c.V1 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    
                    c.V0 = 15U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    
                    e.WriteU8(c.V1 - 28026U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026U, c.V0);
                    
                    // The counter is reset, and V0 is reloaded so the phase-3 test has its base.
                    e.WriteU32(c.S0 + 29848U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.S0 + 29848U, 0u);
                    
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            
            // Phase-3 test, again read from memory so that changes made earlier in this call are
            // seen.
            c.V1 = unchecked((uint)(short)e.ReadU16(c.V0 - 28034U));
            if(Pgxp.CpuTracking) PgxpCpu.Lh(3,c.V0 - 28034U, c.V1);
            
            c.V0 = 3U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            if (c.V1 != c.V0)
            {
                c.V0 = 2147876864U;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                
                c.S0 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                
                // func_80014240 is called with A0 = counter and A1 = the argument. Then
                // func_80022118 is called with the argument, the reverse of the order used in
                // phase 2.
                c.A0 = e.ReadU32(c.S0 + 29848U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 29848U, c.A0);
                
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                
                c.RA = 2148539784U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014240(c, m);
                
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                
                c.RA = 2148539792U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80022118(c, m);
                
                // The counter grows by 8 per call. The signed test against 255 fires once it
                // reaches 256: from 0, call 31 leaves 248 and call 32 stores 256, which enters the
                // advance step.
                c.V0 = e.ReadU32(c.S0 + 29848U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 29848U, c.V0);
                uint _v0_38 = c.V0;
                c.V0 = c.V0 + 8U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_38))), c.V0, _v0_38);
                
                e.WriteU32(c.S0 + 29848U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0 + 29848U, c.V0);
                uint _v0_39 = c.V0;
                c.V0 = (int)c.V0 < 255 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(255)), c.V0, _v0_39);
                
                if (c.V0 != 0u)
                {
                    c.V0 = 2147876864U;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    
                    c.V1 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    
                    c.A0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    
                    c.V0 = e.ReadU8(c.V1 - 27952U);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    
                    c.A0 = e.ReadU8(c.A0 - 27964U);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    uint _v0_40 = c.V0;
                    c.V0 = c.V0 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_40))), c.V0, _v0_40);
                    
                    e.WriteU8(c.V1 - 27952U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952U, c.V0);
                    uint _v0_41 = c.V0;
                    c.A1 = c.V0 & 255U;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, unchecked((ushort)(255)), c.A1, _v0_41);
                    
                    c.RA = 2148539852U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80018720(c, m);
                    
                    c.V1 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    
                    c.V0 = 15U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    
                    // Phase 3 also writes 15 to the byte at base - 28026 before resetting the
                    // counter.
                    e.WriteU8(c.V1 - 28026U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026U, c.V0);
                    
                    e.WriteU32(c.S0 + 29848U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.S0 + 29848U, 0u);
                    
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            
            // Tests phases 17, 19 and 21, which share one block.
            c.V1 = unchecked((uint)(short)e.ReadU16(c.V0 - 28034U));
            if(Pgxp.CpuTracking) PgxpCpu.Lh(3,c.V0 - 28034U, c.V1);
            
            c.V0 = 17U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            // _skipFirst becomes true only when the phase is none of 17, 19 or 21. The nested
            // tests load V0 with each candidate in turn, and any match falls through to the shared
            // block.
            bool _skipFirst = false;
            if (c.V1 == c.V0)
            {
                c.V0 = 19U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 19U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                
                if (c.V1 == c.V0)
                {
                    c.V0 = 21U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 21U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    
                    _skipFirst = c.V1 != c.V0;
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            if (!_skipFirst)
            {
                c.S0 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                
                c.A0 = e.ReadU32(c.S0 + 29848U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 29848U, c.A0);
                
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                
                uint _a0_42 = c.A0;
                // The counter is shifted left by 2 before func_80014240, so A0 runs 0, 4, …, 252
                // across the 64 calls before the limit; for example, a counter of 10 gives 40. A1
                // is the argument.
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, _a0_42);
                
                c.RA = 2148539924U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014240(c, m);
                
                c.A0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint _a0_43 = c.A0;
                // func_8001CC04 receives the block at base - 22520 with A1 = 16384. The 16/18/20
                // group passes the same block with 4096.
                c.A0 = c.A0 - 22520U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((c.A0 - _a0_43))), c.A0, _a0_43);
                
                c.A1 = 16384U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                
                c.RA = 2148539940U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001CC04(c, m);
                
                c.V0 = e.ReadU32(c.S0 + 29848U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 29848U, c.V0);
                uint _v0_44 = c.V0;
                c.V0 = c.V0 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_44))), c.V0, _v0_44);
                
                e.WriteU32(c.S0 + 29848U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0 + 29848U, c.V0);
                uint _v0_45 = c.V0;
                // The counter grows by 1 per call, and the advance step fires when it reaches 64.
                c.V0 = (int)c.V0 < 64 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(64)), c.V0, _v0_45);
                
                if (c.V0 != 0u)
                {
                    c.V0 = 2147876864U;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    
                    c.V1 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    
                    c.A0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    
                    c.V0 = e.ReadU8(c.V1 - 27952U);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    
                    c.A0 = e.ReadU8(c.A0 - 27964U);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    uint _v0_46 = c.V0;
                    c.V0 = c.V0 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_46))), c.V0, _v0_46);
                    
                    e.WriteU8(c.V1 - 27952U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952U, c.V0);
                    uint _v0_47 = c.V0;
                    c.A1 = c.V0 & 255U;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, unchecked((ushort)(255)), c.A1, _v0_47);
                    
                    c.RA = 2148540000U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80018720(c, m);
                    
                    c.V1 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    
                    // Both grouped phases store 18, not 15, in the byte at base - 28026.
                    c.V0 = 18U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    
                    e.WriteU8(c.V1 - 28026U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026U, c.V0);
                    
                    e.WriteU32(c.S0 + 29848U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.S0 + 29848U, 0u);
                    
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            
            // Tests phases 16, 18 and 20, reloaded from memory after the block above.
            c.V1 = unchecked((uint)(short)e.ReadU16(c.V0 - 28034U));
            if(Pgxp.CpuTracking) PgxpCpu.Lh(3,c.V0 - 28034U, c.V1);
            
            c.V0 = 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            bool _skipSecond = false;
            if (c.V1 == c.V0)
            {
                c.V0 = 18U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 18U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                
                if (c.V1 == c.V0)
                {
                    c.V0 = 20U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 20U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    
                    // _skipSecond follows the same rule: the block runs when the phase is 16, 18
                    // or 20.
                    _skipSecond = c.V1 != c.V0;
                }
            }
            if (!_skipSecond)
            {
                c.S0 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                
                c.A0 = e.ReadU32(c.S0 + 29848U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 29848U, c.A0);
                
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                
                uint _a0_48 = c.A0;
                // The counter is shifted left by 3, so A0 runs 0, 8, …, 248 across the 32 calls
                // before the limit; for example, a counter of 10 gives 80.
                c.A0 = c.A0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, _a0_48);
                
                c.RA = 2148540072U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014240(c, m);
                
                c.A0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint _a0_49 = c.A0;
                c.A0 = c.A0 - 22520U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((c.A0 - _a0_49))), c.A0, _a0_49);
                
                c.A1 = 4096U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                
                c.RA = 2148540088U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001CC04(c, m);
                
                c.V0 = e.ReadU32(c.S0 + 29848U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 29848U, c.V0);
                uint _v0_50 = c.V0;
                c.V0 = c.V0 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_50))), c.V0, _v0_50);
                
                e.WriteU32(c.S0 + 29848U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0 + 29848U, c.V0);
                uint _v0_51 = c.V0;
                // Limit of 32, so this group advances after half as many calls as the 17/19/21
                // group, while its shifted A0 value reaches a similar top.
                c.V0 = (int)c.V0 < 32 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(32)), c.V0, _v0_51);
                
                if (c.V0 != 0u)
                {
                    c.V1 = 2147876864U;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.V1 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    
                    c.A0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    
                    c.V0 = e.ReadU8(c.V1 - 27952U);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    
                    c.A0 = e.ReadU8(c.A0 - 27964U);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    uint _v0_52 = c.V0;
                    c.V0 = c.V0 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_52))), c.V0, _v0_52);
                    
                    e.WriteU8(c.V1 - 27952U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952U, c.V0);
                    uint _v0_53 = c.V0;
                    c.A1 = c.V0 & 255U;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, unchecked((ushort)(255)), c.A1, _v0_53);
                    
                    c.RA = 2148540144U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80018720(c, m);
                    
                    c.V1 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    
                    c.V0 = 18U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    
                    e.WriteU8(c.V1 - 28026U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026U, c.V0);
                    
                    e.WriteU32(c.S0 + 29848U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.S0 + 29848U, 0u);
                }
            }
            
            // Runs on every call whatever the phase, including when no phase block matched. The
            // argument is passed to func_8001E0F0 with A1 = 0xFFFFFFFF, then to func_80019854,
            // then to func_8001771C with A1 = 16.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            
            c.RA = 2148540172U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            
            c.RA = 2148540180U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80019854(c, m);
            
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            
            c.A1 = 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            
            c.RA = 2148540192U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001771C(c, m);
            
            c.V1 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            
            // The word at base - 27912 is incremented once per call on every path. Its load comes
            // before the register restores and its store after them, and no step in between
            // touches it.
            c.V0 = e.ReadU32(c.V1 - 27912U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912U, c.V0);
            
            // Restores RA, S1 and S0 from the slots written at entry, so the caller gets its S0
            // and S1 back unchanged.
            c.RA = e.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24U, c.RA);
            
            c.S1 = e.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            
            c.S0 = e.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            uint _v0_54 = c.V0;
            c.V0 = c.V0 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((c.V0 - _v0_54))), c.V0, _v0_54);
            
            e.WriteU32(c.V1 - 27912U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.V1 - 27912U, c.V0);
            uint _sp_55 = c.SP;
            // Releases the 32-byte frame, leaving SP as it was on entry.
            c.SP = c.SP + 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((c.SP - _sp_55))), c.SP, _sp_55);
            return;
        }
    }
}
