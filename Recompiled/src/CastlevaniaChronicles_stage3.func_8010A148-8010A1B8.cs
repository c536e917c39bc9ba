/*
 * Two routines update 180-byte records in emulated memory through the CPU context, and each
 * register or memory step is mirrored to PgxpCpu whenever Pgxp.CpuTracking is on.
 * func_8010A148_stage3 fills one record at A1 + S0*180 with constants and the low bytes of A0 and
 * A2. It then reloads RA and S0–S5 from the stack and pops a 0x30-byte frame. func_8010A1B8 reads
 * four record indices from the structure at A0 and picks the entry whose record has the smallest
 * absolute value at +0x94. It then rewrites flag bits in the +0x90 words of those records
 * according to the byte at A0+5. The two methods share no state except the CpuContext registers
 * and the memory behind IMemory.
 */
using ImGuiNET;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

using static RecompOne.Runtime.Interrupts;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3{

    /// <summary>
    /// Expects S2 to address the structure whose +0x88 word receives V0, S0 to be the record index,
    /// A1 the table base, and A0/A2 the values to store. SP must point at the frame holding the
    /// saved registers at +0x10..+0x28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A148_stage3(CpuContext c, IMemory m)
{
            {
                // The cast requires m to be a PSMemory; any other IMemory implementation throws
                // InvalidCastException.
                PSMemory pm = (PSMemory)m;
    pm.WriteU32(c.S2+0x88 , (uint)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2+0x88, c.V0);
    {uint dzb=(c.S0);  c.V1 = (uint)(c.S0 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, dzb);};
    {uint dzc=(c.V1);  c.V1 = (uint)(c.V1 + c.S0); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, dzc, c.S0);};
    {uint dzd=(c.V1);  c.V0 = (uint)(c.V1 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, dzd);};
    {uint dze=(c.V0);  c.V0 = (uint)(c.V0 - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, dze, c.V1);};
    {uint dzf=(c.V0);  c.V0 = (uint)(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, dzf);};
    {uint dzg=(c.V0);  c.A3 = (uint)(c.V0 + c.A1); if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 5, c.A3, dzg, c.A1);};
    // A3 is A1 + S0*180, built above without a multiply as ((S0*3)<<4 − S0*3)<<2. For S0 = 2 that
    // gives 6, then 90, then 360, so A3 = A1 + 0x168. The constant 0xfffffff8 is cut to 0xfff8 by
    // the halfword store at +0x14, which is −8 as a signed halfword.
    c.V0 = 0xfffffff8;
     if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    pm.WriteU16(c.A3+0x14 , (ushort)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3+0x14, c.V0);
    c.V0 = 0xd;
     if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    pm.WriteU16(c.A3+0x16 , (ushort)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3+0x16, c.V0);
    // V0 = 0xc is not stored until the halfword at +0x18. The stores in between write only zero or
    // argument registers, so V0 must stay untouched until then.
    c.V0 = 0xc;
     if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    pm.WriteU32(c.A3+0xa0 , (uint)(0x0));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3+0xa0, 0x0);
    pm.WriteU32(c.A3+0xa4 , (uint)(0x0));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3+0xa4, 0x0);
    // A0 is written to both byte +0x4 and byte +0x10, and only the low 8 bits of A0 and A2 are
    // kept. Byte stores invalidate the PGXP data at the address instead of recording a tracked
    // value.
    pm.WriteU8(c.A3+0x4 , (byte)(c.A0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3+0x4, c.A0);
    pm.WriteU8(c.A3+0x3 , (byte)(c.A2));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3+0x3, c.A2);
    pm.WriteU8(c.A3+0x10 , (byte)(c.A0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3+0x10, c.A0);
    pm.WriteU16(c.A3+0x12 , (ushort)(0x0));
    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A3+0x12, 0x0);
    pm.WriteU16(c.A3+0x18 , (ushort)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3+0x18, c.V0);
    // These loads must come after the record writes, because S0 and S2, used above for the index
    // and the +0x88 store, are overwritten here.
    c.RA = pm.ReadU32(c.SP + 0x28);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+0x28, c.RA);
    c.S5 = pm.ReadU32(c.SP + 0x24);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP+0x24, c.S5);
    c.S4 = pm.ReadU32(c.SP + 0x20);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP+0x20, c.S4);
    c.S3 = pm.ReadU32(c.SP + 0x1c);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP+0x1c, c.S3);
    c.S2 = pm.ReadU32(c.SP + 0x18);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP+0x18, c.S2);
    c.S1 = pm.ReadU32(c.SP + 0x14);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP+0x14, c.S1);
    c.S0 = pm.ReadU32(c.SP + 0x10);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+0x10, c.S0);
    {uint dzh=(c.SP);  c.SP = (uint)(c.SP + 0x30); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x30, c.SP, dzh);};
            }
}

    /// <summary>
    /// Expects A0 to point at a structure holding four record indices as words at +0x74, +0x78,
    /// +0x7C and +0x80, and a mode byte at +5. Each index selects a 180-byte record at 0x8005A848 +
    /// index*180.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A1B8(CpuContext c, IMemory m)
{
            {
                PSMemory pm = (PSMemory)m;
    // T1 holds the position (0–3) of the best entry so far and starts at entry 0. A2 is the loop
    // position and starts at 1, because entry 0 is handled before the loop.
    c.T1 = 0x0;
     if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
    c.A2 = 0x1;
     if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    // T2 = 0x80060000 − 0x57B8 = 0x8005A848, the record table base, and it stays live through the
    // loop.
    c.V0 = 0x80060000;
     if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    {uint dzj=(c.V0);  c.V0 = (uint)(c.V0 - 0x57b8); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x57b8, c.V0, dzj);};
    {uint dzk=(c.V0);  c.T2 = (uint)(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Move(10, 2, c.V0);};
    // Entry 0's index is turned into A1 = T2 + index*180 by the same shift-and-subtract sequence;
    // index 1 gives 0x8005A8FC.
    c.A1 = pm.ReadU32(c.A0 + 0x74);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0+0x74, c.A1);
    {uint dzl=(c.A0);  c.A3 = (uint)(c.A0 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 4, 0x4, c.A3, dzl);};
    {uint dzm=(c.A2);  uint dzn=(c.A1); c.V1 = (uint)(c.A1 << ((int)(c.A2 &0x1F))); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, (int)(c.A2 &0x1F), c.V1, dzn);};
    {uint dzo=(c.V1);  c.V1 = (uint)(c.V1 + c.A1); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, dzo, c.A1);};
    {uint dzp=(c.V1);  c.V0 = (uint)(c.V1 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, dzp);};
    {uint dzq=(c.V0);  c.V0 = (uint)(c.V0 - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, dzq, c.V1);};
    {uint dzr=(c.V0);  c.V0 = (uint)(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, dzr);};
    {uint dzs=(c.V0);  c.A1 = (uint)(c.V0 + c.T2); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 10, c.A1, dzs, c.T2);};
    // The signed word at +0x94 is the compared value; T0 becomes its absolute value and serves as
    // the running minimum.
    c.V1 = pm.ReadU32(c.A1 + 0x94);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1+0x94, c.V1);
    c.V0 = pm.ReadU32(c.A1 + 0x90);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1+0x90, c.V0);
    if((int)(c.V1) >= (int)(0)) {
    c.T0 = (uint)(c.V1);
     if (Pgxp.CpuTracking) PgxpCpu.Move(8, 3, c.T0);
} else {
    c.T0 = (uint)(c.V1);
     if (Pgxp.CpuTracking) PgxpCpu.Move(8, 3, c.T0);
    {uint dzt=(0u);  uint dzu=(c.V1); c.T0 = (uint)(0u - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 8, c.T0, dzt, dzu);};
}
    {uint dzv=(c.V0);  c.V0 = (uint)(c.V0 & 0x7f); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x7f, c.V0, dzv);};
    // Entry 0's flag word keeps only bits 0–6 (mask 0x7F), while the loop entries are masked with
    // 0x3F. So bit 6 survives only on entry 0 until the final branch.
    pm.WriteU32(c.A1+0x90 , (uint)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1+0x90, c.V0);
    // Visits entries 1, 2 and 3. A3 starts at A0+4, so A3+0x74 reads the next index word, and A3
    // advances by 4 only when another pass follows.
    while(true) {
    Interrupts.Poll(c, pm);
    c.A1 = pm.ReadU32(c.A3 + 0x74);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3+0x74, c.A1);
    {uint dzw=(c.A1);  c.V1 = (uint)(c.A1 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, dzw);};
    {uint dzx=(c.V1);  c.V1 = (uint)(c.V1 + c.A1); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, dzx, c.A1);};
    {uint dzy=(c.V1);  c.V0 = (uint)(c.V1 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, dzy);};
    {uint dzz=(c.V0);  uint eaa=(c.V1); c.V0 = (uint)(c.V0 - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, dzz, eaa);};
    {uint eab=(c.V0);  c.V0 = (uint)(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, eab);};
    {uint eac=(c.V0);  c.A1 = (uint)(c.V0 + c.T2); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 10, c.A1, eac, c.T2);};
    c.V0 = pm.ReadU32(c.A1 + 0x90);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1+0x90, c.V0);
    c.V1 = pm.ReadU32(c.A1 + 0x94);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1+0x94, c.V1);
    {uint ead=(c.V0);  c.V0 = (uint)(c.V0 & 0x3f); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x3f, c.V0, ead);};
    // Negation gives the absolute value, but 0x80000000 stays 0x80000000. As a signed number it
    // then compares below every other value and wins the search.
    if((int)(c.V1) < (int)(0)) {
    {uint eae=(0u);  uint eaf=(c.V1); c.V1 = (uint)(0u - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, eae, eaf);};
}
    pm.WriteU32(c.A1+0x90 , (uint)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1+0x90, c.V0);
    {uint eag=(c.V1);  uint eah=(c.T0); c.V0 = (uint)(((int)c.V1 < (int)c.T0) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 8, c.V0, eag, eah);};
    // The comparison is strict, so on equal magnitudes the earlier entry stays selected. For
    // example, magnitudes 5, 3, 3, 7 leave T1 = 1.
    if(c.V0 != 0){
    c.T0 = (uint)(c.V1);
     if (Pgxp.CpuTracking) PgxpCpu.Move(8, 3, c.T0);
    c.T1 = (uint)(c.A2);
     if (Pgxp.CpuTracking) PgxpCpu.Move(9, 6, c.T1);
}
    {uint eai=(c.A2);  c.A2 = (uint)(c.A2 + 0x1); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 0x1, c.A2, eai);};
    {uint eaj=(c.A2);  c.V0 = (uint)(((int)c.A2 < (int)0x4) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 0x4, c.V0, eaj);};
    // A2 reaches 4 after the third pass, so the loop checks exactly entries 1 to 3.
    if(c.V0 == 0){
    break;
}
    {uint eak=(c.A3);  c.A3 = (uint)(c.A3 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 0x4, c.A3, eak);};
}
    {uint eal=(c.A3);  c.A3 = (uint)(c.A3 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 0x4, c.A3, eal);};
    {uint eam=(c.T1);  c.V0 = (uint)(c.T1 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 2, c.V0, eam);};
    {uint ean=(c.A0);  uint eao=(c.V0); c.V0 = (uint)(c.A0 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, ean, eao);};
    // Reads the chosen entry's index word at A0 + T1*4 + 0x74 and rebuilds its record address. A2
    // is reloaded with the table base here because it held the loop counter.
    c.A1 = pm.ReadU32(c.V0 + 0x74);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0+0x74, c.A1);
    {uint eap=(c.A1);  c.V0 = (uint)(c.A1 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, eap);};
    {uint eaq=(c.V0);  c.V0 = (uint)(c.V0 + c.A1); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, eaq, c.A1);};
    {uint ear=(c.V0);  c.V1 = (uint)(c.V0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, ear);};
    {uint eas=(c.V1);  c.V1 = (uint)(c.V1 - c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, eas, c.V0);};
    {uint eat=(c.V1);  c.V1 = (uint)(c.V1 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, eat);};
    c.V0 = 0x80060000;
     if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    {uint eau=(c.V0);  c.A2 = (uint)(c.V0 - 0x57b8); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -0x57b8, c.A2, eau);};
    {uint eav=(c.V1);  uint eaw=(c.A2); c.A1 = (uint)(c.V1 + c.A2); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 6, c.A1, eav, eaw);};
    // A mode byte of 2 sets only bit 7 of the chosen record's flag word; any other value sets bits
    // 6 and 7.
    c.V1 = pm.ReadU8(c.A0 + 0x5);
     if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V0 = 0x2;
     if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if(c.V1 == c.V0){
    c.V0 = pm.ReadU32(c.A1 + 0x90);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1+0x90, c.V0);
    {uint eax=(c.V0);  c.V0 = (uint)(c.V0 | 0x80); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x80, c.V0, eax);};
    pm.WriteU32(c.A1+0x90 , (uint)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1+0x90, c.V0);
} else {
    c.V0 = pm.ReadU32(c.A1 + 0x90);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1+0x90, c.V0);
    {uint eay=(c.V0);  c.V0 = (uint)(c.V0 | 0xc0); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xc0, c.V0, eay);};
    pm.WriteU32(c.A1+0x90 , (uint)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1+0x90, c.V0);
    // After the OR, entry 0's record is addressed again and its flag word is masked with 0xBF,
    // clearing bit 6 and every bit above 7. If entry 0 was the one chosen, it ends with bit 7 set
    // and bit 6 clear.
    c.A1 = pm.ReadU32(c.A0 + 0x74);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0+0x74, c.A1);
    {uint eaz=(c.A1);  c.V1 = (uint)(c.A1 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, eaz);};
    {uint ebaa=(c.V1);  c.V1 = (uint)(c.V1 + c.A1); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, ebaa, c.A1);};
    {uint ebab=(c.V1);  c.V0 = (uint)(c.V1 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, ebab);};
    {uint ebac=(c.V0);  uint ebad=(c.V1); c.V0 = (uint)(c.V0 - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ebac, ebad);};
    {uint ebae=(c.V0);  c.V0 = (uint)(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, ebae);};
    {uint ebaf=(c.V0);  uint ebag=(c.A2); c.A1 = (uint)(c.V0 + c.A2); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 6, c.A1, ebaf, ebag);};
    c.V0 = pm.ReadU32(c.A1 + 0x90);
     if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1+0x90, c.V0);
    {uint ebah=(c.V0);  c.V0 = (uint)(c.V0 & 0xbf); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xbf, c.V0, ebah);};
    pm.WriteU32(c.A1+0x90 , (uint)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1+0x90, c.V0);
}
            }
}

}

}
