// Stand-in for the RecompOne runtime's interrupt check (the engine is not served): there is no
// hardware to raise an interrupt, so a poll returns at once.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime;

public static class Interrupts
{
    public static void Poll(CpuContext c, IMemory m) { }
}
