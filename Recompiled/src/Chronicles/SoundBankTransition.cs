/*
 * Returns wait mode 0 when the byte at 0x800592c4 is below 8 and the state byte is 15 or 20;
 * otherwise it returns 3.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;

namespace Chronicles;

public static class SoundBankTransition
{
    public static uint WaitMode(IMemory memory)
    {
        byte state = memory.ReadU8(0x80059286);
        return memory.ReadU8(0x800592c4) < 8 && state is 15 or 20 ? 0u : 3u;
    }
}
