// Stand-in for the RecompOne runtime's CPU context (the engine is not served): the MIPS R3000A
// general registers plus HI, LO and BadVAddr, as the recompiled code reads and writes them.
using System.Runtime.CompilerServices;

namespace RecompOne.Runtime.Context;

public sealed class CpuContext
{
    // 0..31 are the general registers (0 always reads 0), 32 is HI, 33 is LO, 34 is BadVAddr.
    private Registers _r;

    public uint GetRegu32(int reg) => reg == 0 ? 0 : _r[reg];

    public void SetReg(int reg, uint value)
    {
        if (reg != 0) _r[reg] = value;
    }

    public Registers Snapshot() => _r;

    public void Restore(ref Registers snapshot) => _r = snapshot;

    public uint At { get => _r[1]; set => _r[1] = value; }
    public uint V0 { get => _r[2]; set => _r[2] = value; }
    public uint V1 { get => _r[3]; set => _r[3] = value; }
    public uint A0 { get => _r[4]; set => _r[4] = value; }
    public uint A1 { get => _r[5]; set => _r[5] = value; }
    public uint A2 { get => _r[6]; set => _r[6] = value; }
    public uint A3 { get => _r[7]; set => _r[7] = value; }
    public uint T0 { get => _r[8]; set => _r[8] = value; }
    public uint T1 { get => _r[9]; set => _r[9] = value; }
    public uint T2 { get => _r[10]; set => _r[10] = value; }
    public uint T3 { get => _r[11]; set => _r[11] = value; }
    public uint T4 { get => _r[12]; set => _r[12] = value; }
    public uint T5 { get => _r[13]; set => _r[13] = value; }
    public uint T6 { get => _r[14]; set => _r[14] = value; }
    public uint T7 { get => _r[15]; set => _r[15] = value; }
    public uint S0 { get => _r[16]; set => _r[16] = value; }
    public uint S1 { get => _r[17]; set => _r[17] = value; }
    public uint S2 { get => _r[18]; set => _r[18] = value; }
    public uint S3 { get => _r[19]; set => _r[19] = value; }
    public uint S4 { get => _r[20]; set => _r[20] = value; }
    public uint S5 { get => _r[21]; set => _r[21] = value; }
    public uint S6 { get => _r[22]; set => _r[22] = value; }
    public uint S7 { get => _r[23]; set => _r[23] = value; }
    public uint T8 { get => _r[24]; set => _r[24] = value; }
    public uint T9 { get => _r[25]; set => _r[25] = value; }
    public uint GP { get => _r[28]; set => _r[28] = value; }
    public uint SP { get => _r[29]; set => _r[29] = value; }
    public uint FP { get => _r[30]; set => _r[30] = value; }
    public uint RA { get => _r[31]; set => _r[31] = value; }
    public uint HI { get => _r[32]; set => _r[32] = value; }
    public uint LO { get => _r[33]; set => _r[33] = value; }
    public uint BadVAddr { get => _r[34]; set => _r[34] = value; }

    [InlineArray(35)]
    public struct Registers
    {
        private uint _element;
    }
}
