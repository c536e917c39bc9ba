using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Chronicles;

/// <summary>
/// Skips the AddPrim at one call site when the ordering-table entry already links to a clear
/// packet, so that packet keeps its existing chain.
/// </summary>
public static class OrderingTableFix
{
    private static int _reported;

    public static bool BeforeAddPrim(CpuContext cpu, IMemory memory)
    {
        // Returns true to let AddPrim run. Only calls returning to this one site with either of
        // the two packet addresses are examined.
        if (cpu.RA != 0x80041230U ||
            (cpu.A1 != 0x80097B28U && cpu.A1 != 0x80097B38U))
        {
            return true;
        }

        var currentNext = memory.ReadU32(cpu.A0);
        var paired = memory.ReadU32(cpu.A1);
        var chainLink = cpu.A1 & 0x00FF_FFFFU;
        // Links are compared on their low 24 bits. This continues only when the entry already
        // points at the packet and the packet does not link to itself.
        if ((currentNext & 0x00FF_FFFFU) != chainLink || (paired & 0x00FF_FFFFU) == chainLink)
        {
            return true;
        }

        // Anything other than the clear packet is added as usual.
        if (paired >> 24 != 3U || memory.ReadU8(cpu.A1 + 7) != 0x02)
        {
            return true;
        }

        // Every skip is counted, but only the first eight are logged.
        if (_reported++ < 8)
        {
            Console.WriteLine($"[OrderingTable] kept existing clear packet: ot={cpu.A0:X8} packet={cpu.A1:X8} next={paired & 0x00FF_FFFFU:X6}");
        }

        // Returning false skips the AddPrim.
        return false;
    }
}
