using Xunit;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Recompiled;

namespace Chronicles.Tests;

public class OverlayTests
{
    [Fact]
    public void ResidentOverlayRunsTheRoutineAtItsAddress()
    {
        // func_8010D7FC_stage3: a 0xFF table byte at V0 clears the object's index at S1+8, then
        // copies table[A0 + index] to S1+9 and pops the frame that its caller pushed.
        var memory = new PSMemory();
        var cpu = new CpuContext { V0 = 0x80090000, A0 = 0x80090100, S1 = 0x80091000, SP = 0x801FFF00 };
        memory.WriteU8(0x80090000, 0xFF);
        memory.WriteU8(0x80091008, 5);
        memory.WriteU8(0x80090100, 0x42);
        memory.WriteU32(0x801FFF30, 0x80012345);
        Dispatcher.Register(new Stage3DispatchTable());
        Dispatcher.MakeResident("stage3");

        Dispatcher.Call(cpu, memory, 0x8010D7FCu);

        Assert.Equal(0, memory.ReadU8(0x00091008));
        Assert.Equal(0x42, memory.ReadU8(0xA0091009));
        Assert.Equal(0x80012345u, cpu.RA);
        Assert.Equal(0x801FFF38u, cpu.SP);
    }

    [Fact]
    public void AnAddressWithNoRoutineIsReportedOnceAndReturns()
    {
        var cpu = new CpuContext { V0 = 7 };
        var output = new StringWriter();
        var previous = Console.Out;
        Console.SetOut(output);
        try
        {
            Dispatcher.Register(new Stage2DispatchTable());
            Dispatcher.MakeResident("stage2");
            Dispatcher.Call(cpu, new PSMemory(), 0x8010311Cu);
            Dispatcher.Call(cpu, new PSMemory(), 0x8010311Cu);
        }
        finally
        {
            Console.SetOut(previous);
        }
        Assert.Single(output.ToString().Split('\n'), line => line.Contains("8010311C"));
        Assert.Equal(7u, cpu.V0);
    }
}
