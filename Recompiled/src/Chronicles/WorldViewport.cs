/*
 * Shifts the X coordinates of drawing packets queued during a scope by an offset taken from game
 * memory. Begin computes the shift and records the list-end pointer. Dispose walks every packet
 * appended since then, and Translate adds the shift to each vertex X. Any failed structural check
 * leaves the packets untouched.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Chronicles;

public static class WorldViewport
{
    /// <summary>
    /// The value t is the signed 16-bit word at 0x80059248. Only the part outside 43..725 is
    /// returned, so t=20 gives -23, t=750 gives 25 and t=400 gives 0.
    /// </summary>
    public static int Shift(IMemory memory) =>
        !Widescreen.CanExtend(memory) || memory.ReadU8(0x800592d0) != 0 ? 0 :
        memory.ReadU32(0x8010ac44u) != 0x8010ac54u || memory.ReadU16(0x8010ac56u) != 32 ? 0 :
            (int)(short)memory.ReadU16(0x80059248u) is var t && t is >= 0 and <= 768 ? t - Math.Clamp(t, 43, 725) : 0;

    public static Scope Begin(IMemory memory) => new(memory, Shift(memory));

    static void Translate(IMemory memory, uint command, uint end, int shift)
    {
        // Holds up to 64 coordinate addresses. Overflow abandons the whole packet without writing.
        Span<uint> xaddress = stackalloc uint[64];
        int count = 0;
        while (command < end)
        {
            uint tag = memory.ReadU32(command) >> 24;
            if (tag is >= 225 and <= 230 or 0)
            {
                command += 4; // draw environments and NOP
                continue;
            }
            if (tag is < 32 or > 63) // not a polygon
            {
                if (tag is >= 96 and <= 127) // rectangles
                {
                    if (count == xaddress.Length) return;
                    xaddress[count++] = command + 4; // X0Y0
                    // Example: tag 100 is textured and variable-size, giving 8+4+4 = 16 bytes. Tag
                    // 96 gives 12 bytes.
                    command += (uint)(8 + ((tag & 4) != 0 ? 4 : 0) + ((tag & 24) == 0 ? 4 : 0));
                    continue;
                }
                return; // an unknown packet ends our structural knowledge: translate nothing
            }
            int vertices = (tag & 8) != 0 ? 4 : 3;
            bool textured = (tag & 4) != 0, shaded = (tag & 16) != 0;
            uint vertex = command + 4;
            for (int i = 0; i < vertices; i++)
            {
                if (count == xaddress.Length || vertex + 4 > end) return;
                xaddress[count++] = vertex;
                // The stride counts position, then texture coordinates if textured, then the next
                // vertex's colour if shaded, with no colour after the last vertex.
                vertex += (uint)(4 + (textured ? 4 : 0) + (shaded && i + 1 < vertices ? 4 : 0));
            }
            command = vertex;
        }
        // Writes happen only after the whole range parses exactly, so no packet is half-shifted.
        if (command != end) return; // list lengths vs. our view of its packets disagree
        for (int i = 0; i < count; i++)
        {
            uint address = xaddress[i];
            // The low halfword is the X coordinate. Signed addition is truncated back to 16 bits.
            memory.WriteU16(address, (ushort)((short)memory.ReadU16(address) + shift));
            PgxpCpu.InvalidateMem(address, memory.ReadU32(address));
        }
    }

    public readonly struct Scope : IDisposable
    {
        public Scope(IMemory memory, int shift)
        {
            _memory = memory;
            _shift = shift;
            // With no shift the start pointer is not read, and Dispose does nothing.
            _start = shift == 0 ? 0 : memory.ReadU32(0x80097ca8u);
        }
        readonly IMemory _memory;
        readonly uint _start;
        readonly int _shift;
        public void Dispose()
        {
            if (_shift == 0) return;
            uint end = _memory.ReadU32(0x80097ca8u);
            // Spans that run backwards or exceed 128 KiB are skipped.
            if (end < _start || end - _start > 128 * 1024) return;
            for (uint command = _start; command < end;)
            {
                // The header's top byte is the payload word count. Example: a count of 3 makes
                // bytes 4 and next = command+16.
                uint bytes = (_memory.ReadU32(command) >> 24) + 1, next = command + bytes * 4;
                if (next > end || bytes == 1) return;
                Translate(_memory, command + 4, next, _shift);
                command = next;
            }
        }
    }
}
