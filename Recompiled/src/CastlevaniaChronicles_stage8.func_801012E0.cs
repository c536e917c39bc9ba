/*
 * Builds a 32×32 block of halfwords from 4-bit source values and passes it to LoadImage at a
 * position taken from S5 and S7. It then either continues in func_801012B0 or func_801012A8, or,
 * once both counters are used up, runs a closing sequence. It must be entered with the stack frame
 * at SP and S0, S1, S4, S5, S6 and S7 already set by the code that jumps here; all working state
 * lives in the CpuContext registers and that frame. The closing sequence fills 8192 three-byte
 * records at 0x80150000, then either jumps through a table via Dispatcher or fills in a block at
 * SP+0x238 for GsSortFastSprite and releases the 0x290-byte frame. When CpuTracking is set, each
 * register or memory change is followed by a PgxpCpu call that repeats the operation with MIPS
 * register numbers and before/after values; byte accesses only invalidate that tracking.
 * Interrupts.Poll runs at the head of every loop iteration.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Dispatch.Dispatcher;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801012E0_stage8(CpuContext ctx, IMemory mem) {
    // The cast happens once; an IMemory that is not a PSMemory throws InvalidCastException here,
    // before any register is changed.
    var  m = (PSMemory)mem;

    // V0, V1, A2 and A3 arrive holding values from the code that jumped here; they become the
    // first two halfwords at SP+0x10 for the first call below.
    uint v0_1 = ctx.V0; 
    uint a2_1 = ctx.A2; 
    ctx.V0 = ctx.V0 + ctx.A2;
    if (CpuTracking)
        PgxpCpu.Add(2, 2, 6, ctx.V0, v0_1, a2_1); 
    
    uint v1_1 = ctx.V1; 
    // Shifting right by 4 and then left by 8 drops the low nibble and multiplies the rest by 16:
    // V1 = 0x37 gives 3, then 0x300 (768), before A3 is added.
    ctx.V1 = ctx.V1 >> 4;
    if (CpuTracking)
        PgxpCpu.Srl(3, 3, 4, ctx.V1, v1_1); 
    
    uint v1_2 = ctx.V1; 
    ctx.V1 = ctx.V1 << 8;
    if (CpuTracking)
        PgxpCpu.Sll(3, 3, 8, ctx.V1, v1_2); 
    
    uint v1_3 = ctx.V1; 
    uint a3_1 = ctx.A3; 
    ctx.V1 = ctx.V1 + ctx.A3;
    if (CpuTracking)
        PgxpCpu.Add(3, 3, 7, ctx.V1, v1_3, a3_1); 
    // Only the low 16 bits of V0 and V1 are kept; the ushort casts discard anything above.
    m.WriteU16(ctx.SP + 0x10, (ushort)ctx.V0);

    if (CpuTracking)
        PgxpCpu.Sh(2, ctx.SP + 0x10, ctx.V0); 
    m.WriteU16(ctx.SP + 0x12, (ushort)ctx.V1);

    if (CpuTracking)
        PgxpCpu.Sh(3, ctx.SP + 0x12, ctx.V1); 
    // RA is set to the address just past this call site, as a jump-and-link would set it, before
    // each call into the shared routines.
    ctx.RA = 0x801012FC;

    if (CpuTracking)
        PgxpCpu.Const(31, ctx.RA); 
    // A0 and A1 for this call are whatever the preceding code left in them; only the two halfwords
    // just written are prepared here.
    CastlevaniaChronicles_main.func_800429F8(ctx, m); 
    uint sp_1 = ctx.SP; 
    ctx.A0 = ctx.SP + 0x10;

    if (CpuTracking)
        PgxpCpu.Addi(4, 29, (short)16, ctx.A0, sp_1); 
    // The halfword just before the entry at S0 supplies the position for the second call: bits 0-5
    // times 16 go to SP+0x10, and the bits from 6 upward go to SP+0x12.
    ctx.V0 = m.ReadU16(ctx.S0 - 0x2);

    if (CpuTracking)
        PgxpCpu.Lh(2, ctx.S0 - 2, ctx.V0); 
    uint sp_2 = ctx.SP; 
    ctx.A1 = ctx.SP + 0x218;

    if (CpuTracking)
        PgxpCpu.Addi(5, 29, (short)536, ctx.A1, sp_2); 
    uint v0_154 = ctx.V0; 
    // Example: halfword 0x1234 gives 0x34 = 52, times 16 = 832 for SP+0x10, and 0x1234 >> 6 = 72
    // for SP+0x12.
    ctx.V0 = ctx.V0 & 0x3f;

    if (CpuTracking)
        PgxpCpu.Andi(2, 2, (ushort)63, ctx.V0, v0_154); 
    uint v0_159 = ctx.V0; 
    ctx.V0 = ctx.V0 << 4;

    if (CpuTracking)
        PgxpCpu.Sll(2, 2, 4, ctx.V0, v0_159); 
    m.WriteU16(ctx.SP + 0x10, (ushort)ctx.V0);

    if (CpuTracking)
        PgxpCpu.Sh(2, ctx.SP + 0x10, ctx.V0); 
    ctx.V1 = m.ReadU16(ctx.S0 - 0x2);

    if (CpuTracking)
        PgxpCpu.Lh(3, ctx.S0 - 2, ctx.V1); 
    // The third and fourth halfwords are fixed at 16 and 1, so only the position varies between
    // tiles; A0 = SP+0x10 and A1 = SP+0x218 were set above.
    ctx.V0 = 0x10;
    
    if (CpuTracking)
        PgxpCpu.Const(2, ctx.V0); 
    m.WriteU16(ctx.SP + 0x14, (ushort)ctx.V0);

    if (CpuTracking)
        PgxpCpu.Sh(2, ctx.SP + 20, ctx.V0); 
    ctx.V0 = 1;

    if (CpuTracking)
        PgxpCpu.Const(2, ctx.V0); 
    m.WriteU16(ctx.SP + 0x16, (ushort)ctx.V0);

    if (CpuTracking)
        PgxpCpu.Sh(2, ctx.SP + 22, ctx.V0); 
    uint v1_24 = ctx.V1; 
    ctx.V1 = ctx.V1 >> 6;

    if (CpuTracking)
        PgxpCpu.Srl(3, 3, 6, ctx.V1, v1_24); 
    m.WriteU16(ctx.SP + 0x12, (ushort)ctx.V1);

    if (CpuTracking)
        PgxpCpu.Sh(3, ctx.SP + 18, ctx.V1); 
    ctx.RA = 0x80101334;

    if (CpuTracking)
        PgxpCpu.Const(31, ctx.RA); 
    CastlevaniaChronicles_main.func_800429F8(ctx, m); 
    // DrawSync is called with A0 = 0 before the expansion loop begins writing the buffer at S4.
    ctx.A0 = 0;

    if (CpuTracking)
        PgxpCpu.Move(4, 0, ctx.A0); 
    ctx.RA = 0x8010133C;

    if (CpuTracking)
        PgxpCpu.Const(31, ctx.RA); 
    CastlevaniaChronicles_main.DrawSync(ctx, m); 
    // A2 counts the 32 source rows. A3 starts at 15 and rises by 16 per row, so it equals 16 × A2
    // + 15, the offset of the row's last byte.
    ctx.A2 = 0;

    if (CpuTracking)
        PgxpCpu.Move(6, 0, ctx.A2); 
    ctx.A3 = 0xf;

    if (CpuTracking)
        PgxpCpu.Const(7, ctx.A3); 
    while (true) {
        Interrupts.Poll(ctx, m); 
        // S2 counts the 16 bytes of a row. T1 = 16 × A2 is the offset of the row's first byte, and
        // A1 = 32 × A2 is the row's first output slot, advanced by 2 slots per byte.
        ctx.S2 = 0;
        
        if (CpuTracking)
            PgxpCpu.Move(18, 0, ctx.S2); 
        uint a2_22 = ctx.A2; 
        ctx.T1 = ctx.A2 << 4;
        
        if (CpuTracking)
            PgxpCpu.Sll(9, 6, 4, ctx.T1, a2_22); 
        // T0 holds the row's last-byte offset, so the reversed path can count down from it.
        ctx.T0 = ctx.A3;
        
        if (CpuTracking)
            PgxpCpu.Move(8, 7, ctx.T0); 
        uint a2_25 = ctx.A2; 
        ctx.A1 = ctx.A2 << 5;
        
        if (CpuTracking)
            PgxpCpu.Sll(5, 6, 5, ctx.A1, a2_25); 
        while (true) {
            Interrupts.Poll(ctx, m); 
            // Bit 1 of the halfword at S0 is read again for every byte. When clear, bytes are read
            // left to right and the low nibble is emitted first; when set, bytes are read right to
            // left from T0 and the high nibble is emitted first, so the row comes out mirrored.
            ctx.V0 = m.ReadU16(ctx.S0);
            
            if (CpuTracking)
                PgxpCpu.Lh(2, ctx.S0, ctx.V0); 
            uint v0_176 = ctx.V0; 
            ctx.V0 = ctx.V0 & 2;
            
            if (CpuTracking)
                PgxpCpu.Andi(2, 2, (ushort)2, ctx.V0, v0_176); 
            if (ctx.V0 == 0x0) {
                uint t0_29 = ctx.T0; 
                uint s2_48 = ctx.S2; 
                // This T0 - S2 result is overwritten at once by S2 + T1, so this path reads the
                // byte at S6 + 16 × A2 + S2.
                ctx.V1 = t0_29 - s2_48;
                
                if (CpuTracking)
                    PgxpCpu.Sub(3, 8, 18, ctx.V1, t0_29, s2_48); 
                uint s2_58 = ctx.S2; 
                uint t1_38 = ctx.T1; 
                ctx.V1 = s2_58 + t1_38;
                
                if (CpuTracking)
                    PgxpCpu.Add(3, 18, 9, ctx.V1, s2_58, t1_38); 
                uint s6_45 = ctx.S6; 
                uint v1_45 = ctx.V1; 
                ctx.V1 = s6_45 + v1_45;
                
                if (CpuTracking)
                    PgxpCpu.Add(3, 22, 3, ctx.V1, s6_45, v1_45); 
                // Each source byte carries two 4-bit values; it is read once for each nibble.
                ctx.V0 = m.ReadU8(ctx.V1);
                
                if (CpuTracking)
                    PgxpCpu.Invalidate(2); 
                uint a1_150 = ctx.A1; 
                // The output address is S4 + 2 × A1. With A1 = 32 × A2 + 2 × S2, that is S4 + 64 ×
                // A2 + 4 × S2: two halfwords per source byte and 64 bytes per row.
                ctx.A0 = ctx.A1 << 1;
                
                if (CpuTracking)
                    PgxpCpu.Sll(4, 5, 1, ctx.A0, a1_150); 
                uint v0_218 = ctx.V0; 
                // A nibble indexes the 16-entry halfword table at S1 (nibble × 2 bytes), and the
                // halfword found there is what gets stored.
                ctx.V0 = ctx.V0 & 0xf;
                
                if (CpuTracking)
                    PgxpCpu.Andi(2, 2, (ushort)15, ctx.V0, v0_218); 
                uint v0_223 = ctx.V0; 
                ctx.V0 = ctx.V0 << 1;
                
                if (CpuTracking)
                    PgxpCpu.Sll(2, 2, 1, ctx.V0, v0_223); 
                uint s1_20 = ctx.S1; 
                uint v0_228 = ctx.V0; 
                ctx.V0 = s1_20 + v0_228;
                
                if (CpuTracking)
                    PgxpCpu.Add(2, 17, 2, ctx.V0, s1_20, v0_228); 
                uint address1 = ctx.V0;
                ctx.V0 = m.ReadU16(address1);
                
                if (CpuTracking)
                    PgxpCpu.Lh(2, address1, ctx.V0); 
                uint a0_75 = ctx.A0; 
                uint s4_23 = ctx.S4; 
                ctx.A0 = a0_75 + s4_23;
                
                if (CpuTracking)
                    PgxpCpu.Add(4, 4, 20, ctx.A0, a0_75, s4_23); 
                m.WriteU16(ctx.A0, (ushort)ctx.V0);
                
                if (CpuTracking)
                    PgxpCpu.Sh(2, ctx.A0, ctx.V0); 
                // The byte is read again for its high nibble, which goes to the second slot at
                // A0+2 after the two paths join.
                ctx.V0 = m.ReadU8(ctx.V1);
                
                if (CpuTracking)
                    PgxpCpu.Invalidate(2); 
                uint v0_235 = ctx.V0; 
                ctx.V0 = ctx.V0 >> 4;
                
                if (CpuTracking)
                    PgxpCpu.Srl(2, 2, 4, ctx.V0, v0_235); 
            } else {
                uint t0_34 = ctx.T0; 
                uint s2_54 = ctx.S2; 
                // Mirrored path: V1 = S6 + (16 × A2 + 15) - S2. For example, with A2 = 2 and S2 =
                // 3 it reads byte 44, where the plain path reads byte 35.
                ctx.V1 = t0_34 - s2_54;
                
                if (CpuTracking)
                    PgxpCpu.Sub(3, 8, 18, ctx.V1, t0_34, s2_54); 
                uint s6_43 = ctx.S6; 
                uint v1_40 = ctx.V1; 
                ctx.V1 = s6_43 + v1_40;
                
                if (CpuTracking)
                    PgxpCpu.Add(3, 22, 3, ctx.V1, s6_43, v1_40); 
                ctx.V0 = m.ReadU8(ctx.V1);
                
                if (CpuTracking)
                    PgxpCpu.Invalidate(2); 
                uint a1_131 = ctx.A1; 
                ctx.A0 = ctx.A1 << 1;
                
                if (CpuTracking)
                    PgxpCpu.Sll(4, 5, 1, ctx.A0, a1_131); 
                uint v0_182 = ctx.V0; 
                // Here the high nibble fills the first slot and the low nibble the second, the
                // reverse of the plain path.
                ctx.V0 = ctx.V0 >> 4;
                
                if (CpuTracking)
                    PgxpCpu.Srl(2, 2, 4, ctx.V0, v0_182); 
                uint v0_188 = ctx.V0; 
                ctx.V0 = ctx.V0 << 1;
                
                if (CpuTracking)
                    PgxpCpu.Sll(2, 2, 1, ctx.V0, v0_188); 
                uint s1_13 = ctx.S1; 
                uint v0_193 = ctx.V0; 
                ctx.V0 = s1_13 + v0_193;
                
                if (CpuTracking)
                    PgxpCpu.Add(2, 17, 2, ctx.V0, s1_13, v0_193); 
                uint address2 = ctx.V0;
                ctx.V0 = m.ReadU16(address2);
                
                if (CpuTracking)
                    PgxpCpu.Lh(2, address2, ctx.V0); 
                uint a0_52 = ctx.A0; 
                uint s4_16 = ctx.S4; 
                ctx.A0 = a0_52 + s4_16;
                
                if (CpuTracking)
                    PgxpCpu.Add(4, 4, 20, ctx.A0, a0_52, s4_16); 
                m.WriteU16(ctx.A0, (ushort)ctx.V0);
                
                if (CpuTracking)
                    PgxpCpu.Sh(2, ctx.A0, ctx.V0); 
                ctx.V0 = m.ReadU8(ctx.V1);
                
                if (CpuTracking)
                    PgxpCpu.Invalidate(2); 
                uint v0_199 = ctx.V0; 
                ctx.V0 = ctx.V0 & 0xf;
                
                if (CpuTracking)
                    PgxpCpu.Andi(2, 2, (ushort)15, ctx.V0, v0_199); 
            }
            // Both paths join here: the nibble left in V0 is looked up in the S1 table and stored
            // at A0+2.
            uint v0_240 = ctx.V0; 
            ctx.V0 = ctx.V0 << 1;
            
            if (CpuTracking)
                PgxpCpu.Sll(2, 2, 1, ctx.V0, v0_240); 
            uint s1_23 = ctx.S1; 
            uint v0_245 = ctx.V0; 
            ctx.V0 = s1_23 + v0_245;
            
            if (CpuTracking)
                PgxpCpu.Add(2, 17, 2, ctx.V0, s1_23, v0_245); 
            uint address3 = ctx.V0;
            ctx.V0 = m.ReadU16(address3);
            
            if (CpuTracking)
                PgxpCpu.Lh(2, address3, ctx.V0); 
            m.WriteU16(ctx.A0 + 2, (ushort)ctx.V0);
            
            if (CpuTracking)
                PgxpCpu.Sh(2, ctx.A0 + 2, ctx.V0); 
            uint s2_63 = ctx.S2; 
            ctx.S2 = ctx.S2 + 1;
            
            if (CpuTracking)
                PgxpCpu.Addi(18, 18, (short)1, ctx.S2, s2_63); 
            uint s2_65 = ctx.S2; 
            // The signed compare against 16 ends the row after 16 bytes, which produce 32
            // halfwords.
            ctx.V0 = ((int)s2_65 < 16) ? 1u : 0u;
            
            if (CpuTracking)
                PgxpCpu.Slti(2, 18, (short)16, ctx.V0, s2_65); 
            if (ctx.V0 == 0x0)
                break;
            
            uint a1_175 = ctx.A1; 
            ctx.A1 = ctx.A1 + 2;
            
            if (CpuTracking)
                PgxpCpu.Addi(5, 5, (short)2, ctx.A1, a1_175); 
        }
        
        uint a1_182 = ctx.A1; 
        ctx.A1 = ctx.A1 + 2;
        
        if (CpuTracking)
            PgxpCpu.Addi(5, 5, (short)2, ctx.A1, a1_182); 
        uint a2_49 = ctx.A2; 
        ctx.A2 = ctx.A2 + 1;
        
        if (CpuTracking)
            PgxpCpu.Addi(6, 6, (short)1, ctx.A2, a2_49); 
        uint a2_51 = ctx.A2; 
        // After 32 rows, 512 source bytes have become 1024 halfwords (2048 bytes) at S4.
        ctx.V0 = ((int)a2_51 < 32) ? 1u : 0u;
        
        if (CpuTracking)
            PgxpCpu.Slti(2, 6, (short)32, ctx.V0, a2_51); 
        if (ctx.V0 == 0x0)
            break;
        
        uint a3_19 = ctx.A3; 
        ctx.A3 = ctx.A3 + 16;
        
        if (CpuTracking)
            PgxpCpu.Addi(7, 7, (short)16, ctx.A3, a3_19); 
    }
    uint a3_22 = ctx.A3; 
    ctx.A3 = ctx.A3 + 16;
    
    if (CpuTracking)
        PgxpCpu.Addi(7, 7, (short)16, ctx.A3, a3_22); 
    // LoadImage gets A0 = SP+0x10 and A1 = S4. The four halfwords are 448 + 32 × S5, 256 + 32 ×
    // S7, 32 and 32; for example, S5 = 2 and S7 = 1 give 512 and 288.
    uint sp_3 = ctx.SP; 
    ctx.A0 = ctx.SP + 0x10;
    
    if (CpuTracking)
        PgxpCpu.Addi(4, 29, (short)16, ctx.A0, sp_3); 
    ctx.A1 = ctx.S4;
    
    if (CpuTracking)
        PgxpCpu.Move(5, 20, ctx.A1); 
    uint s5_12 = ctx.S5; 
    ctx.V0 = ctx.S5 << 5;
    
    if (CpuTracking)
        PgxpCpu.Sll(2, 21, 5, ctx.V0, s5_12); 
    uint v0_263 = ctx.V0; 
    ctx.V0 = ctx.V0 + 0x1c0;
    
    if (CpuTracking)
        PgxpCpu.Addi(2, 2, (short)448, ctx.V0, v0_263); 
    m.WriteU16(ctx.SP + 0x10, (ushort)ctx.V0);
    
    if (CpuTracking)
        PgxpCpu.Sh(2, ctx.SP + 0x10, ctx.V0); 
    uint s7_12 = ctx.S7; 
    ctx.V0 = ctx.S7 << 5;
    
    if (CpuTracking)
        PgxpCpu.Sll(2, 23, 5, ctx.V0, s7_12); 
    uint v0_270 = ctx.V0; 
    ctx.V0 = ctx.V0 + 0x100;
    
    if (CpuTracking)
        PgxpCpu.Addi(2, 2, (short)256, ctx.V0, v0_270); 
    ctx.T2 = 0x20;
    
    if (CpuTracking)
        PgxpCpu.Const(10, ctx.T2); 
    m.WriteU16(ctx.SP + 0x12, (ushort)ctx.V0);
    
    if (CpuTracking)
        PgxpCpu.Sh(2, ctx.SP + 0x12, ctx.V0); 
    m.WriteU16(ctx.SP + 0x14, (ushort)ctx.T2);
    
    if (CpuTracking)
        PgxpCpu.Sh(10, ctx.SP + 20, ctx.T2); 
    m.WriteU16(ctx.SP + 0x16, (ushort)ctx.T2);
    
    if (CpuTracking)
        PgxpCpu.Sh(10, ctx.SP + 22, ctx.T2); 
    ctx.RA = 0x80101430;
    
    if (CpuTracking)
        PgxpCpu.Const(31, ctx.RA); 
    CastlevaniaChronicles_main.LoadImage(ctx, m); 
    ctx.A0 = 0;
    
    if (CpuTracking)
        PgxpCpu.Move(4, 0, ctx.A0); 
    ctx.RA = 0x80101438;
    
    if (CpuTracking)
        PgxpCpu.Const(31, ctx.RA); 
    // DrawSync with A0 = 0 runs right after LoadImage, before the counters advance and control
    // moves on.
    CastlevaniaChronicles_main.DrawSync(ctx, m); 
    // Each tile moves S0 to the next 8-byte entry, whose flag halfword and the halfword at S0-2
    // the next tile reads.
    uint s0_89 = ctx.S0; 
    ctx.S0 = ctx.S0 + 8;
    
    if (CpuTracking)
        PgxpCpu.Addi(16, 16, (short)8, ctx.S0, s0_89); 
    uint s5_14 = ctx.S5; 
    ctx.S5 = ctx.S5 + 1;
    
    if (CpuTracking)
        PgxpCpu.Addi(21, 21, (short)1, ctx.S5, s5_14); 
    // S5 counts 8 columns. Below 8, S3 steps by 8 and control continues in func_801012B0, and this
    // method returns without touching the saved registers.
    uint s5_16 = ctx.S5; 
    ctx.V0 = ((int)s5_16 < 8) ? 1u : 0u;
    
    if (CpuTracking)
        PgxpCpu.Slti(2, 21, (short)8, ctx.V0, s5_16); 
    if (ctx.V0 != 0x0) {
        uint s3_24 = ctx.S3; 
        ctx.S3 = ctx.S3 + 8;
        
        if (CpuTracking)
            PgxpCpu.Addi(19, 19, (short)8, ctx.S3, s3_24); 
        func_801012B0(ctx, m); 
        return;
    }
    // After the eighth column S3 still gets its 8, and S7 counts 7 rows. Below 7, S3 also gets
    // 0x3C0 and control continues in func_801012A8, so per row S3 moves 8 × 8 + 0x3C0 = 1024
    // bytes.
    uint s3_30 = ctx.S3; 
    ctx.S3 = ctx.S3 + 8;
    
    if (CpuTracking)
        PgxpCpu.Addi(19, 19, (short)8, ctx.S3, s3_30); 
    uint s7_19 = ctx.S7; 
    ctx.S7 = ctx.S7 + 1;
    
    if (CpuTracking)
        PgxpCpu.Addi(23, 23, (short)1, ctx.S7, s7_19); 
    uint s7_21 = ctx.S7; 
    ctx.V0 = ((int)s7_21 < 7) ? 1u : 0u;
    
    if (CpuTracking)
        PgxpCpu.Slti(2, 23, (short)7, ctx.V0, s7_21); 
    if (ctx.V0 != 0x0) {
        uint s3_36 = ctx.S3; 
        ctx.S3 = ctx.S3 + 0x3c0;
        
        if (CpuTracking)
            PgxpCpu.Addi(19, 19, (short)960, ctx.S3, s3_36); 
        func_801012A8(ctx, m); 
        return;
    }
    uint s3_42 = ctx.S3; 
    ctx.S3 = ctx.S3 + 0x3c0;
    
    if (CpuTracking)
        PgxpCpu.Addi(19, 19, (short)960, ctx.S3, s3_42); 
    // This is reached only once S5 has reached 8 and S7 has reached 7.
    uint sp_4 = ctx.SP; 
    ctx.A0 = ctx.SP + 0x10;
    
    if (CpuTracking)
        PgxpCpu.Addi(4, 29, (short)16, ctx.A0, sp_4); 
    ctx.S3 = 0x80150000;
    
    if (CpuTracking)
        PgxpCpu.Lui(19, ctx.S3); 
    ctx.S2 = 0x1fff;
    
    if (CpuTracking)
        PgxpCpu.Const(18, ctx.S2); 
    ctx.V0 = 0x80060000;
    
    if (CpuTracking)
        PgxpCpu.Lui(2, ctx.V0); 
    // Two calls to func_800429F8 share the halfwords 448, 256, 256 and 256 at SP+0x10: the first
    // gets A1 from the word at 0x80060000 - 0x6DA4, the second gets A1 = 0x80130000.
    ctx.A1 = m.ReadU32(ctx.V0 - 0x6da4);

    if (CpuTracking)
        PgxpCpu.Lw(5, ctx.V0 - 28068, ctx.A1); 
    ctx.V0 = 0x1c0;
    
    if (CpuTracking)
        PgxpCpu.Const(2, ctx.V0); 
    m.WriteU16(ctx.SP + 0x10, (ushort)ctx.V0);
    
    if (CpuTracking)
        PgxpCpu.Sh(2, ctx.SP + 0x10, ctx.V0); 
    ctx.V0 = 0x100;
    
    if (CpuTracking)
        PgxpCpu.Const(2, ctx.V0); 
    m.WriteU16(ctx.SP + 0x12, (ushort)ctx.V0);
    
    if (CpuTracking)
        PgxpCpu.Sh(2, ctx.SP + 18, ctx.V0); 
    m.WriteU16(ctx.SP + 0x14, (ushort)ctx.V0);
    
    if (CpuTracking)
        PgxpCpu.Sh(2, ctx.SP + 20, ctx.V0); 
    m.WriteU16(ctx.SP + 0x16, (ushort)ctx.V0);
    
    if (CpuTracking)
        PgxpCpu.Sh(2, ctx.SP + 22, ctx.V0); 
    ctx.RA = 0x80101484;
    
    if (CpuTracking)
        PgxpCpu.Const(31, ctx.RA); 
    CastlevaniaChronicles_main.func_800429F8(ctx, m); 
    uint sp_5 = ctx.SP; 
    ctx.A0 = ctx.SP + 0x10;
    
    if (CpuTracking)
        PgxpCpu.Addi(4, 29, (short)16, ctx.A0, sp_5); 
    ctx.A1 = 0x80130000;
    
    if (CpuTracking)
        PgxpCpu.Lui(5, ctx.A1); 
    ctx.RA = 0x80101490;
    
    if (CpuTracking)
        PgxpCpu.Const(31, ctx.RA); 
    CastlevaniaChronicles_main.func_800429F8(ctx, m); 
    // A0 = 1 is the byte the fill loop writes; V0 = 1 is stored as a word at 0x80120000 - 0x7848.
    ctx.A0 = 1;
    
    if (CpuTracking)
        PgxpCpu.Const(4, ctx.A0); 
    ctx.V1 = 0x80120000;
    
    if (CpuTracking)
        PgxpCpu.Lui(3, ctx.V1); 
    ctx.V0 = 0x1;
    
    if (CpuTracking)
        PgxpCpu.Const(2, ctx.V0); 
    m.WriteU32(ctx.V1 - 0x7848, ctx.V0);

    if (CpuTracking)
        PgxpCpu.Sw(2, ctx.V1 - 30792, ctx.V0); 
    // S2 counts down from 0x1FFF and the loop stops once it goes negative, so 0x2000 = 8192
    // records get byte 0 set to 1, at 0x80150000, +3, +6 and so on, up to 0x80150000 + 3 × 8191.
    while (true) {
        Interrupts.Poll(ctx, m); 
        m.WriteU8(ctx.S3, (byte)ctx.A0);
        
        if (CpuTracking)
            PgxpCpu.InvalidateMem(ctx.S3, ctx.A0); 
        uint s2_130 = ctx.S2; 
        ctx.S2 = ctx.S2 - 1;
        
        if (CpuTracking)
            PgxpCpu.Addi(18, 18, (short)(-1), ctx.S2, s2_130); 
        if ((int)ctx.S2 < 0)
            break;
        
        uint s3_92 = ctx.S3; 
        ctx.S3 = ctx.S3 + 3;
        
        if (CpuTracking)
            PgxpCpu.Addi(19, 19, (short)3, ctx.S3, s3_92); 
    }
    uint s3_95 = ctx.S3; 
    ctx.S3 = ctx.S3 + 3;
    
    if (CpuTracking)
        PgxpCpu.Addi(19, 19, (short)3, ctx.S3, s3_95); 
    ctx.V0 = 0x80060000;
    
    if (CpuTracking)
        PgxpCpu.Lui(2, ctx.V0); 
    // The word at 0x80060000 - 27912 decides what follows. If bit 0 or bit 1 is set, V0 =
    // 0x2000000 goes straight to the block setup below.
    ctx.V1 = m.ReadU32(ctx.V0 - 27912);

    if (CpuTracking)
        PgxpCpu.Lw(3, ctx.V0 - 27912, ctx.V1); 
    uint v1_134 = ctx.V1; 
    ctx.V0 = ctx.V1 & 0x3;
    
    if (CpuTracking)
        PgxpCpu.Andi(2, 3, (ushort)3, ctx.V0, v1_134); 
    if (ctx.V0 != 0x0) {
        ctx.V0 = 0x2000000;
        
        if (CpuTracking)
            PgxpCpu.Lui(2, ctx.V0); 
    } else {
        ctx.V0 = 0x2000000;
        
        if (CpuTracking)
            PgxpCpu.Lui(2, ctx.V0); 
        uint v1_138 = ctx.V1; 
        // With bits 0 and 1 clear, bits 0-4 form an index; below 29 it picks a word from the table
        // at 0x80100004 + index × 4. Example: word 0x48 gives index 8, read at 0x80100024.
        ctx.V1 = ctx.V1 & 0x1f;
        
        if (CpuTracking)
            PgxpCpu.Andi(3, 3, (ushort)31, ctx.V1, v1_138); 
        uint v1_140 = ctx.V1; 
        ctx.V0 = (v1_140 < 0x1d) ? 1u : 0u;
        
        if (CpuTracking)
            PgxpCpu.Sltiu(2, 3, (ushort)29, ctx.V0, v1_140); 
        if (ctx.V0 == 0x0) {
            ctx.V0 = 0x80100000;
            
            if (CpuTracking)
                PgxpCpu.Lui(2, ctx.V0); 
        } else {
            ctx.V0 = 0x80100000;
            
            if (CpuTracking)
                PgxpCpu.Lui(2, ctx.V0); 
            uint v0_315 = ctx.V0; 
            ctx.V0 = ctx.V0 + 0x4;
            
            if (CpuTracking)
                PgxpCpu.Addi(2, 2, (short)4, ctx.V0, v0_315); 
            uint v1_143 = ctx.V1; 
            ctx.V1 = ctx.V1 << 2;
            
            if (CpuTracking)
                PgxpCpu.Sll(3, 3, 2, ctx.V1, v1_143); 
            uint v1_147 = ctx.V1; 
            uint v0_319 = ctx.V0; 
            ctx.V1 = v1_147 + v0_319;
            
            if (CpuTracking)
                PgxpCpu.Add(3, 3, 2, ctx.V1, v1_147, v0_319); 
            ctx.V0 = m.ReadU32(ctx.V1);
            
            if (CpuTracking)
                PgxpCpu.Lw(2, ctx.V1, ctx.V0); 
            
            // Control passes to the address read from the table, and this method returns at once,
            // without restoring the saved registers or the stack pointer.
            Dispatcher.Call(ctx, m, ctx.V0);
            return;
        }
        uint fp_1 = ctx.FP; 
        ctx.V0 = ctx.FP << 1;
        
        if (CpuTracking)
            PgxpCpu.Sll(2, 30, 1, ctx.V0, fp_1); 
        uint v0_324 = ctx.V0; 
        uint fp_2 = ctx.FP; 
        ctx.V0 = v0_324 + fp_2;
        
        if (CpuTracking)
            PgxpCpu.Add(2, 2, 30, ctx.V0, v0_324, fp_2); 
        ctx.T2 = 0x80150000;
        
        if (CpuTracking)
            PgxpCpu.Lui(10, ctx.T2); 
        uint t2_15 = ctx.T2; 
        uint v0_328 = ctx.V0; 
        ctx.S3 = t2_15 + v0_328;
        
        if (CpuTracking)
            PgxpCpu.Add(19, 10, 2, ctx.S3, t2_15, v0_328); 
        ctx.V0 = 0x80060000;
        
        if (CpuTracking)
            PgxpCpu.Lui(2, ctx.V0); 
        ctx.S2 = ctx.FP;
        
        if (CpuTracking)
            PgxpCpu.Move(18, 30, ctx.S2); 
        ctx.T2 = m.ReadU32(ctx.SP + 0x260);

        if (CpuTracking)
            PgxpCpu.Lw(10, ctx.SP + 608, ctx.T2); 
        ctx.S4 = m.ReadU32(ctx.V0 - 0x6da4);

        if (CpuTracking)
            PgxpCpu.Lw(20, ctx.V0 - 28068, ctx.S4); 
        uint s2_150 = ctx.S2; 
        uint t2_17 = ctx.T2; 
        ctx.V0 = ((int)s2_150 < (int)t2_17) ? 1u : 0u;
        
        if (CpuTracking)
            PgxpCpu.Slt(2, 18, 10, ctx.V0, s2_150, t2_17); 
        if (ctx.V0 == 0x0) {
            uint s3_158 = ctx.S3; 
            ctx.S1 = ctx.S3 + 0x2;
            
            if (CpuTracking)
                PgxpCpu.Addi(17, 19, (short)2, ctx.S1, s3_158); 
        } else {
            uint s3_161 = ctx.S3; 
            ctx.S1 = ctx.S3 + 0x2;
            
            if (CpuTracking)
                PgxpCpu.Addi(17, 19, (short)2, ctx.S1, s3_161); 
            while (true) {
                Interrupts.Poll(ctx, m); 
                ctx.V0 = m.ReadU8(ctx.S3);
                
                if (CpuTracking)
                    PgxpCpu.Invalidate(2); 
                ctx.T2 = 0x80130000;
                
                if (CpuTracking)
                    PgxpCpu.Lui(10, ctx.T2); 
                uint v0_342 = ctx.V0; 
                ctx.V0 = ctx.V0 - 0x1;
                
                if (CpuTracking)
                    PgxpCpu.Addi(2, 2, (short)(-1), ctx.V0, v0_342); 
                m.WriteU8(ctx.S3, (byte)ctx.V0);
                
                if (CpuTracking)
                    PgxpCpu.InvalidateMem(ctx.S3, ctx.V0); 
                ctx.V0 = m.ReadU8(ctx.S1);
                
                if (CpuTracking)
                    PgxpCpu.Invalidate(2); 
                ctx.V1 = m.ReadU8(ctx.S1 - 0x1);
                
                if (CpuTracking)
                    PgxpCpu.Invalidate(3); 
                uint v0_346 = ctx.V0; 
                ctx.V0 = ctx.V0 << 8;
                
                if (CpuTracking)
                    PgxpCpu.Sll(2, 2, 8, ctx.V0, v0_346); 
                uint v0_348 = ctx.V0; 
                uint v1_150 = ctx.V1; 
                ctx.V0 = v0_348 + v1_150;
                
                if (CpuTracking)
                    PgxpCpu.Add(2, 2, 3, ctx.V0, v0_348, v1_150); 
                uint v0_351 = ctx.V0; 
                ctx.V0 = ctx.V0 << 1;
                
                if (CpuTracking)
                    PgxpCpu.Sll(2, 2, 1, ctx.V0, v0_351); 
                uint v0_353 = ctx.V0; 
                uint t2_18 = ctx.T2; 
                ctx.V0 = v0_353 + t2_18;
                
                if (CpuTracking)
                    PgxpCpu.Add(2, 2, 10, ctx.V0, v0_353, t2_18); 
                ctx.V1 = m.ReadU16(ctx.V0);
                
                if (CpuTracking)
                    PgxpCpu.Lh(3, ctx.V0, ctx.V1); 
                m.WriteU16(ctx.V0 + 0x400, (ushort)ctx.V1);
                
                if (CpuTracking)
                    PgxpCpu.Sh(3, ctx.V0 + 1024, ctx.V1); 
                ctx.V0 = m.ReadU8(ctx.S1);
                
                if (CpuTracking)
                    PgxpCpu.Invalidate(2); 
                ctx.V1 = m.ReadU8(ctx.S1 - 0x1);
                
                if (CpuTracking)
                    PgxpCpu.Invalidate(3); 
                uint v0_365 = ctx.V0; 
                ctx.V0 = ctx.V0 << 8;
                
                if (CpuTracking)
                    PgxpCpu.Sll(2, 2, 8, ctx.V0, v0_365); 
                uint v0_367 = ctx.V0; 
                uint v1_156 = ctx.V1; 
                ctx.V0 = v0_367 + v1_156;
                
                if (CpuTracking)
                    PgxpCpu.Add(2, 2, 3, ctx.V0, v0_367, v1_156); 
                uint v0_370 = ctx.V0; 
                ctx.V0 = ctx.V0 << 1;
                
                if (CpuTracking)
                    PgxpCpu.Sll(2, 2, 1, ctx.V0, v0_370); 
                uint v0_372 = ctx.V0; 
                uint s4_33 = ctx.S4; 
                ctx.V1 = v0_372 + s4_33;
                
                if (CpuTracking)
                    PgxpCpu.Add(3, 2, 20, ctx.V1, v0_372, s4_33); 
                uint address4 = ctx.V1;
                ctx.V1 = m.ReadU16(address4);
                
                if (CpuTracking)
                    PgxpCpu.Lh(3, address4, ctx.V1); 
                uint v0_377 = ctx.V0; 
                uint t2_20 = ctx.T2; 
                ctx.V0 = v0_377 + t2_20;
                
                if (CpuTracking)
                    PgxpCpu.Add(2, 2, 10, ctx.V0, v0_377, t2_20); 
                m.WriteU16(ctx.V0, (ushort)ctx.V1);
                
                if (CpuTracking)
                    PgxpCpu.Sh(3, ctx.V0, ctx.V1); 
                ctx.V0 = m.ReadU8(ctx.S3);
                
                if (CpuTracking)
                    PgxpCpu.Invalidate(2); 
                if (ctx.V0 == 0x0) {
                    ctx.V0 = m.ReadU8(ctx.S1);
                    
                    if (CpuTracking)
                        PgxpCpu.Invalidate(2); 
                    ctx.V1 = m.ReadU8(ctx.S1 - 0x1);
                    
                    if (CpuTracking)
                        PgxpCpu.Invalidate(3); 
                    uint v0_385 = ctx.V0; 
                    ctx.V0 = ctx.V0 << 8;
                    
                    if (CpuTracking)
                        PgxpCpu.Sll(2, 2, 8, ctx.V0, v0_385); 
                    uint v0_387 = ctx.V0; 
                    uint v1_161 = ctx.V1; 
                    ctx.V0 = v0_387 + v1_161;
                    
                    if (CpuTracking)
                        PgxpCpu.Add(2, 2, 3, ctx.V0, v0_387, v1_161); 
                    uint v0_390 = ctx.V0; 
                    ctx.V0 = ctx.V0 << 1;
                    
                    if (CpuTracking)
                        PgxpCpu.Sll(2, 2, 1, ctx.V0, v0_390); 
                    uint v0_392 = ctx.V0; 
                    uint s4_35 = ctx.S4; 
                    ctx.V1 = v0_392 + s4_35;
                    
                    if (CpuTracking)
                        PgxpCpu.Add(3, 2, 20, ctx.V1, v0_392, s4_35); 
                    uint address5 = ctx.V1 + 0x400;
                    ctx.V1 = m.ReadU16(address5);

                    if (CpuTracking)
                        PgxpCpu.Lh(3, address5, ctx.V1); 
                    uint v0_397 = ctx.V0; 
                    uint t2_22 = ctx.T2; 
                    ctx.V0 = v0_397 + t2_22;
                    
                    if (CpuTracking)
                        PgxpCpu.Add(2, 2, 10, ctx.V0, v0_397, t2_22); 
                    m.WriteU16(ctx.V0 + 0x400, (ushort)ctx.V1);
                    
                    if (CpuTracking)
                        PgxpCpu.Sh(3, ctx.V0 + 1024, ctx.V1); 
                    ctx.RA = 0x80101610;
                    
                    if (CpuTracking)
                        PgxpCpu.Const(31, ctx.RA); 
                    CastlevaniaChronicles_main.func_80014754(ctx, m); 
                    ctx.S0 = ctx.V0;
                    
                    if (CpuTracking)
                        PgxpCpu.Move(16, 2, ctx.S0); 
                    ctx.RA = 0x80101618;
                    
                    if (CpuTracking)
                        PgxpCpu.Const(31, ctx.RA); 
                    CastlevaniaChronicles_main.func_80014754(ctx, m); 
                    uint v0_403 = ctx.V0; 
                    ctx.V0 = ctx.V0 & 0xf;
                    
                    if (CpuTracking)
                        PgxpCpu.Andi(2, 2, (ushort)15, ctx.V0, v0_403); 
                    uint v0_405 = ctx.V0; 
                    ctx.V0 = ctx.V0 + 0x10;
                    
                    if (CpuTracking)
                        PgxpCpu.Addi(2, 2, (short)16, ctx.V0, v0_405); 
                    m.WriteU8(ctx.S3, (byte)ctx.V0);
                    
                    if (CpuTracking)
                        PgxpCpu.InvalidateMem(ctx.S3, ctx.V0); 
                    uint s0_148 = ctx.S0; 
                    ctx.V0 = ctx.S0 >> 8;
                    
                    if (CpuTracking)
                        PgxpCpu.Srl(2, 16, 8, ctx.V0, s0_148); 
                    m.WriteU8(ctx.S1 - 0x1, (byte)ctx.V0);
                    
                    if (CpuTracking)
                        PgxpCpu.InvalidateMem(ctx.S1 - 1, ctx.V0); 
                    m.WriteU8(ctx.S1, (byte)ctx.S0);
                    
                    if (CpuTracking)
                        PgxpCpu.InvalidateMem(ctx.S1, ctx.S0); 
                }
                uint s3_164 = ctx.S3; 
                ctx.S3 = ctx.S3 + 0x3;
                
                if (CpuTracking)
                    PgxpCpu.Addi(19, 19, (short)3, ctx.S3, s3_164); 
                ctx.V0 = m.ReadU8(ctx.S1);
                
                if (CpuTracking)
                    PgxpCpu.Invalidate(2); 
                uint s2_153 = ctx.S2; 
                ctx.S2 = ctx.S2 + 0x1;
                
                if (CpuTracking)
                    PgxpCpu.Addi(18, 18, (short)1, ctx.S2, s2_153); 
                uint v0_414 = ctx.V0; 
                ctx.V0 = ctx.V0 + 0x2;
                
                if (CpuTracking)
                    PgxpCpu.Addi(2, 2, (short)2, ctx.V0, v0_414); 
                m.WriteU8(ctx.S1, (byte)ctx.V0);
                
                if (CpuTracking)
                    PgxpCpu.InvalidateMem(ctx.S1, ctx.V0); 
                ctx.T2 = m.ReadU32(ctx.SP + 0x260);

                if (CpuTracking)
                    PgxpCpu.Lw(10, ctx.SP + 608, ctx.T2); 
                uint s2_157 = ctx.S2; 
                uint t2_25 = ctx.T2; 
                ctx.V0 = ((int)s2_157 < (int)t2_25) ? 1u : 0u;
                
                if (CpuTracking)
                    PgxpCpu.Slt(2, 18, 10, ctx.V0, s2_157, t2_25); 
                if (ctx.V0 == 0x0)
                    break;
                
                uint s1_27 = ctx.S1; 
                ctx.S1 = ctx.S1 + 3;
                
                if (CpuTracking)
                    PgxpCpu.Addi(17, 17, (short)3, ctx.S1, s1_27); 
            }
            uint s1_30 = ctx.S1; 
            ctx.S1 = ctx.S1 + 3;
            
            if (CpuTracking)
                PgxpCpu.Addi(17, 17, (short)3, ctx.S1, s1_30); 
        }
        uint sp_6 = ctx.SP; 
        ctx.A0 = ctx.SP + 0x10;
        
        if (CpuTracking)
            PgxpCpu.Addi(4, 29, (short)16, ctx.A0, sp_6); 
        ctx.A1 = 0x80130000;
        
        if (CpuTracking)
            PgxpCpu.Lui(5, ctx.A1); 
        ctx.V0 = 0x1c0;
        
        if (CpuTracking)
            PgxpCpu.Const(2, ctx.V0); 
        m.WriteU16(ctx.SP + 0x10, (ushort)ctx.V0);
        
        if (CpuTracking)
            PgxpCpu.Sh(2, ctx.SP + 0x10, ctx.V0); 
        ctx.V0 = 0x100;
        
        if (CpuTracking)
            PgxpCpu.Const(2, ctx.V0); 
        m.WriteU16(ctx.SP + 0x12, (ushort)ctx.V0);
        
        if (CpuTracking)
            PgxpCpu.Sh(2, ctx.SP + 18, ctx.V0); 
        m.WriteU16(ctx.SP + 0x14, (ushort)ctx.V0);
        
        if (CpuTracking)
            PgxpCpu.Sh(2, ctx.SP + 20, ctx.V0); 
        m.WriteU16(ctx.SP + 0x16, (ushort)ctx.V0);
        
        if (CpuTracking)
            PgxpCpu.Sh(2, ctx.SP + 22, ctx.V0); 
        ctx.RA = 0x80101674;
        
        if (CpuTracking)
            PgxpCpu.Const(31, ctx.RA); 
        CastlevaniaChronicles_main.LoadImage(ctx, m); 
        ctx.V0 = 0x2000000;
        
        if (CpuTracking)
            PgxpCpu.Lui(2, ctx.V0); 
    }
    // The word at SP+0x238 becomes 0x2000040: bit 6 is set on top of the 0x2000000 that both
    // incoming paths leave in V0.
    uint v0_456 = ctx.V0; 
    ctx.V0 = ctx.V0 | 0x40;
    
    if (CpuTracking)
        PgxpCpu.Ori(2, 2, (ushort)64, ctx.V0, v0_456); 
    ctx.A2 = 0x8;
    
    if (CpuTracking)
        PgxpCpu.Const(6, ctx.A2); 
    m.WriteU32(ctx.SP + 0x238, ctx.V0);
    
    if (CpuTracking)
        PgxpCpu.Sw(2, ctx.SP + 568, ctx.V0); 
    ctx.V0 = 0x80060000;
    
    if (CpuTracking)
        PgxpCpu.Lui(2, ctx.V0); 
    // The byte at 0x80060000 - 28080 picks the halfword stored at SP+0x23E: 8 when it is nonzero,
    // 16 when it is zero. SP+0x23C is 0 either way.
    ctx.V1 = m.ReadU8(ctx.V0 - 28080);

    if (CpuTracking)
        PgxpCpu.Invalidate(3); 
    ctx.V0 = 0x17;
    
    if (CpuTracking)
        PgxpCpu.Const(2, ctx.V0); 
    // SP+0x244 gets 0x17, and the two bytes at SP+0x246 and SP+0x247 get 0.
    m.WriteU16(ctx.SP + 0x244, (ushort)ctx.V0);
    
    if (CpuTracking)
        PgxpCpu.Sh(2, ctx.SP + 580, ctx.V0); 
    m.WriteU8(ctx.SP + 0x246, (byte)0);
    
    if (CpuTracking)
        PgxpCpu.InvalidateMem(ctx.SP + 582, 0); 
    m.WriteU8(ctx.SP + 0x247, (byte)0);
    
    if (CpuTracking)
        PgxpCpu.InvalidateMem(ctx.SP + 583, 0); 
    if (ctx.V1 != 0x0) {
        m.WriteU16(ctx.SP + 0x23c, (ushort)0);
        
        if (CpuTracking)
            PgxpCpu.Sh(0, ctx.SP + 572, 0); 
    } else {
        m.WriteU16(ctx.SP + 0x23c, (ushort)0);
        
        if (CpuTracking)
            PgxpCpu.Sh(0, ctx.SP + 572, 0); 
        ctx.A2 = 0x10;
        
        if (CpuTracking)
            PgxpCpu.Const(6, ctx.A2); 
    }

    uint sp_7 = ctx.SP; 
    ctx.A0 = ctx.SP + 0x238;
    
    if (CpuTracking)
        PgxpCpu.Addi(4, 29, (short)568, ctx.A0, sp_7); 
    // A0 points at the block starting at SP+0x238. A1 is the word at SP+0x290, just past this
    // 0x290-byte frame, and A2 is 0x1F when the call is made.
    ctx.A1 = m.ReadU32(ctx.SP + 0x290);
    
    if (CpuTracking)
        PgxpCpu.Lw(5, ctx.SP + 656, ctx.A1); 
    ctx.V0 = 0xff;
    
    if (CpuTracking)
        PgxpCpu.Const(2, ctx.V0); 
    // The block as passed holds the word 0x2000040, then the halfwords 0, 8 or 16, 0xFF, 0xF0 and
    // 0x17, then two zero bytes.
    m.WriteU16(ctx.SP + 0x240, (ushort)ctx.V0);
    
    if (CpuTracking)
        PgxpCpu.Sh(2, ctx.SP + 576, ctx.V0); 
    ctx.V0 = 0xf0;
    
    if (CpuTracking)
        PgxpCpu.Const(2, ctx.V0); 
    // A2's 8-or-16 value must be stored before A2 is reused for 0x1F; swapping these two steps
    // would store 0x1F instead.
    m.WriteU16(ctx.SP + 0x23e, (ushort)ctx.A2);
    
    if (CpuTracking)
        PgxpCpu.Sh(6, ctx.SP + 574, ctx.A2); 
    ctx.A2 = 0x1f;
    
    if (CpuTracking)
        PgxpCpu.Const(6, ctx.A2); 
    m.WriteU16(ctx.SP + 0x242, (ushort)ctx.V0);
    
    if (CpuTracking)
        PgxpCpu.Sh(2, ctx.SP + 578, ctx.V0); 
    ctx.RA = 0x801016CC;
    
    if (CpuTracking)
        PgxpCpu.Const(31, ctx.RA); 
    CastlevaniaChronicles_main.GsSortFastSprite(ctx, m); 
    // RA, FP and S7 down to S0 are reloaded from SP+0x28C down to SP+0x268, and SP then moves up
    // by 0x290. Within this method only this fall-through path does so.
    ctx.RA = m.ReadU32(ctx.SP + 0x28c);

    if (CpuTracking)
        PgxpCpu.Lw(31, ctx.SP + 652, ctx.RA); 
    ctx.FP = m.ReadU32(ctx.SP + 0x288);

    if (CpuTracking)
        PgxpCpu.Lw(30, ctx.SP + 648, ctx.FP); 
    ctx.S7 = m.ReadU32(ctx.SP + 0x284);

    if (CpuTracking)
        PgxpCpu.Lw(23, ctx.SP + 644, ctx.S7); 
    ctx.S6 = m.ReadU32(ctx.SP + 0x280);

    if (CpuTracking)
        PgxpCpu.Lw(22, ctx.SP + 640, ctx.S6); 
    ctx.S5 = m.ReadU32(ctx.SP + 0x27c);

    if (CpuTracking)
        PgxpCpu.Lw(21, ctx.SP + 636, ctx.S5); 
    ctx.S4 = m.ReadU32(ctx.SP + 0x278);

    if (CpuTracking)
        PgxpCpu.Lw(20, ctx.SP + 632, ctx.S4); 
    ctx.S3 = m.ReadU32(ctx.SP + 0x274);

    if (CpuTracking)
        PgxpCpu.Lw(19, ctx.SP + 628, ctx.S3); 
    ctx.S2 = m.ReadU32(ctx.SP + 0x270);

    if (CpuTracking)
        PgxpCpu.Lw(18, ctx.SP + 624, ctx.S2); 
    ctx.S1 = m.ReadU32(ctx.SP + 0x26c);

    if (CpuTracking)
        PgxpCpu.Lw(17, ctx.SP + 620, ctx.S1); 
    ctx.S0 = m.ReadU32(ctx.SP + 0x268);

    if (CpuTracking)
        PgxpCpu.Lw(16, ctx.SP + 616, ctx.S0); 
    uint sp_693 = ctx.SP; 
    ctx.SP = ctx.SP + 0x290;

    if (CpuTracking)
        PgxpCpu.Addi(29, 29, (short)656, ctx.SP, sp_693); 
}
}
