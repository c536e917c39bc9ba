using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Chronicles;

/// <summary>
/// Fills the widescreen edges with clouds. 2-D sprites use screen X directly, so each cloud is
/// drawn a second time one 384-unit tile away, but only if that copy enters the visible band.
/// </summary>
public static class CloudRenderer
{
    /// <summary>
    /// Draws an extra copy of a cloud one tile away when it reaches the visible band, then always
    /// draws the cloud at its own position.
    /// </summary>
    public static void DrawCloud(CpuContext cpu, IMemory memory)
    {
        if (Widescreen.CanExtend(memory))
        {
            var entry = cpu.A0;
            var prim = cpu.A1;
            var otBase = cpu.A2;
            var x = (short)memory.ReadU16(entry + 4);
            var width = memory.ReadU16(entry + 8);
            var left = -43 - WorldViewport.Shift(memory);
            // For example, with no shift, left is -43 and x = -100 gives a copy at 284, inside the
            // band from -43 to 299.
            var tiled = x < left ? x + 384 : x - 384;

            if (tiled < left + 342 && tiled + width > left)
            {
                memory.WriteU16(entry + 4, (ushort)tiled);
                // The original draw below needs the untouched X and the same argument registers,
                // even if the copy's draw throws.
                try
                {
                    Recompiled.CastlevaniaChronicles_main.GsSortFastSprite(cpu, memory);
                }
                finally
                {
                    memory.WriteU16(entry + 4, (ushort)x);
                    cpu.A0 = entry;
                    cpu.A1 = prim;
                    cpu.A2 = otBase;
                }
            }
        }

        Recompiled.CastlevaniaChronicles_main.GsSortFastSprite(cpu, memory);
    }
}
