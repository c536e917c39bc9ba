// Stand-in for the RecompOne runtime's memory (the engine is not served): the PlayStation's 2 MiB
// main RAM, seen at KUSEG 0x00000000, KSEG0 0x80000000 and KSEG1 0xA0000000 (each mirrored four
// times over 8 MiB), and the 1 KiB scratchpad at 0x1F800000 (and 0x9F800000). Little-endian.
// Other addresses (hardware registers, BIOS) read as 0 and ignore writes.
using System.Buffers.Binary;

namespace RecompOne.Runtime.Memory;

public interface IMemory
{
    byte ReadU8(uint address);
    ushort ReadU16(uint address);
    uint ReadU32(uint address);
    void WriteU8(uint address, byte value);
    void WriteU16(uint address, ushort value);
    void WriteU32(uint address, uint value);
    /// <summary>LWL: merges the bytes from the start of the aligned word up to address into the top of current.</summary>
    uint ReadWordLeft(uint current, uint address);
    /// <summary>LWR: merges the bytes from address up to the end of its aligned word into the bottom of current.</summary>
    uint ReadWordRight(uint current, uint address);
    /// <summary>SWL: stores the top bytes of value from address down to the start of its aligned word.</summary>
    void WriteWordLeft(uint address, uint value);
    /// <summary>SWR: stores the bottom bytes of value from address up to the end of its aligned word.</summary>
    void WriteWordRight(uint address, uint value);
}

public sealed class PSMemory : IMemory
{
    public const int RamSize = 2 * 1024 * 1024;
    public const int ScratchpadSize = 1024;

    private readonly byte[] _ram = new byte[RamSize];
    private readonly byte[] _scratchpad = new byte[ScratchpadSize];

    // Finds the backing array and offset for an access of the given width, or null when the
    // address is neither RAM nor scratchpad.
    private Span<byte> Map(uint address, int width)
    {
        uint physical = address & 0x1FFFFFFFu;
        if (address >= 0xC0000000u) return default;
        if (physical < 0x00800000u)
            return _ram.AsSpan((int)(physical & (RamSize - 1)), width);
        if (physical >= 0x1F800000u && physical < 0x1F800000u + ScratchpadSize && address < 0xA0000000u)
            return _scratchpad.AsSpan((int)(physical - 0x1F800000u), width);
        return default;
    }

    public byte ReadU8(uint address) { var s = Map(address, 1); return s.IsEmpty ? (byte)0 : s[0]; }
    public ushort ReadU16(uint address) { var s = Map(address, 2); return s.IsEmpty ? (ushort)0 : BinaryPrimitives.ReadUInt16LittleEndian(s); }
    public uint ReadU32(uint address) { var s = Map(address, 4); return s.IsEmpty ? 0 : BinaryPrimitives.ReadUInt32LittleEndian(s); }
    public void WriteU8(uint address, byte value) { var s = Map(address, 1); if (!s.IsEmpty) s[0] = value; }
    public void WriteU16(uint address, ushort value) { var s = Map(address, 2); if (!s.IsEmpty) BinaryPrimitives.WriteUInt16LittleEndian(s, value); }
    public void WriteU32(uint address, uint value) { var s = Map(address, 4); if (!s.IsEmpty) BinaryPrimitives.WriteUInt32LittleEndian(s, value); }

    public uint ReadWordLeft(uint current, uint address)
    {
        int shift = (int)(address & 3) * 8;
        uint word = ReadU32(address & ~3u);
        return shift == 24 ? word : (current & (0x00FFFFFFu >> shift)) | (word << (24 - shift));
    }

    public uint ReadWordRight(uint current, uint address)
    {
        int shift = (int)(address & 3) * 8;
        uint word = ReadU32(address & ~3u);
        return shift == 0 ? word : (current & (0xFFFFFF00u << (24 - shift))) | (word >> shift);
    }

    public void WriteWordLeft(uint address, uint value)
    {
        int shift = (int)(address & 3) * 8;
        uint aligned = address & ~3u;
        WriteU32(aligned, shift == 24 ? value : (ReadU32(aligned) & (0xFFFFFF00u << shift)) | (value >> (24 - shift)));
    }

    public void WriteWordRight(uint address, uint value)
    {
        int shift = (int)(address & 3) * 8;
        uint aligned = address & ~3u;
        WriteU32(aligned, shift == 0 ? value : (ReadU32(aligned) & (0x00FFFFFFu >> (24 - shift))) | (value << shift));
    }
}
