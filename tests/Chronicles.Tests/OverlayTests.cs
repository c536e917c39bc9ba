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

    [Fact]
    public void FailedFirstClaimReleasesNoSlotOfAnotherGroup()
    {
        // func_80109E44_stage3: the slot claim (func_80029768, not resident here) leaves V0 =
        // 0x80060000, which is negative, so the very first claim fails with no slot claimed.
        // The group at A0 still holds a stale index 2 at +0x74, and slot 2 of the 180-byte table
        // at 0x8005A848 is claimed (0xAB at +1) by someone else. It must stay claimed.
        var memory = new PSMemory();
        var cpu = new CpuContext { A0 = 0x80090000, SP = 0x801FFF00 };
        memory.WriteU32(0x80090074, 2);
        memory.WriteU8(0x8005A848 + 2 * 180 + 1, 0xAB);
        Dispatcher.Register(new Stage3DispatchTable());
        Dispatcher.MakeResident("stage3");

        Dispatcher.Call(cpu, memory, 0x80109E44u);

        Assert.Equal(0xAB, memory.ReadU8(0x8005A848 + 2 * 180 + 1));
        Assert.Equal(0x801FFF00u, cpu.SP);
    }

    [Fact]
    public void Type91OnTheLastEntryUnwindsTheWalkersFrame()
    {
        // func_8010ACC0_stage4 with type 91 hands the entry to func_801098F8, then must take the
        // shared step: advance S1/S2 and, on the 84th entry, restore S0-S2 and RA and pop the
        // 32-byte frame of func_8010AC4C_stage4.
        var memory = new PSMemory();
        var cpu = new CpuContext { V1 = 91, S0 = 0x80090000, S1 = 0x80090001, S2 = 83, SP = 0x801FFF00 };
        memory.WriteU32(0x801FFF10, 0x11111111);
        memory.WriteU32(0x801FFF14, 0x22222222);
        memory.WriteU32(0x801FFF18, 0x33333333);
        memory.WriteU32(0x801FFF1C, 0x80012345);
        Dispatcher.Register(new Stage4DispatchTable());
        Dispatcher.MakeResident("stage4");

        Dispatcher.Call(cpu, memory, 0x8010ACC0u);

        Assert.Equal(0x801FFF20u, cpu.SP);
        Assert.Equal(0x80012345u, cpu.RA);
        Assert.Equal(0x11111111u, cpu.S0);
        Assert.Equal(0x33333333u, cpu.S2);
    }

    [Fact]
    public void Stage5StateIsResetWhenItDiffersFromA3()
    {
        // func_80108D14_stage5: the index at A2-0x4C0A is 0 and the state halfword at
        // 0x80120000-0x4C3E (0) differs from A3 (5), so `beq $a0, $a3` falls through to the
        // reset path: the table base 0x8010E540 goes to 0x80120000-0x4C44 (0x8011B3BC), and
        // func_8010A6D4 reloads RA from SP+0x40 and pops the caller's 0x48-byte frame.
        var memory = new PSMemory();
        var cpu = new CpuContext { A2 = 0x80120000, A3 = 5, S1 = 0x80091000, T0 = 0x80120000, SP = 0x801FFF00 };
        memory.WriteU32(0x801FFF40, 0x80012345);
        Dispatcher.Register(new Stage5DispatchTable());
        Dispatcher.MakeResident("stage5");

        Dispatcher.Call(cpu, memory, 0x80108D14u);

        Assert.Equal(0x8010E540u, memory.ReadU32(0x8011B3BC));
        Assert.Equal(0x80012345u, cpu.RA);
        Assert.Equal(0x801FFF48u, cpu.SP);
    }

    [Fact]
    public void EntryBelowTheVerticalReferenceTakesTheSubtractStep()
    {
        // func_8010D774: A2 (shifted) is below the entry's +4, so the vertical step must subtract
        // the offset at T2+4 from +12 (0x2000 - 0x1000, under the limit at T2+12).
        var memory = new PSMemory();
        var cpu = new CpuContext { A0 = 0x80090000, A1 = 0, A2 = 0, A3 = 0x8011B7B8, T1 = 0, T2 = 0x8011B7A8, T3 = 0x80120000 };
        memory.WriteU32(0x800900A0, 1);
        memory.WriteU32(0x8011B7A8, 0x100);
        memory.WriteU32(0x8011B7AC, 0x1000);
        memory.WriteU32(0x8011B7B0, 0x10000);
        memory.WriteU32(0x8011B7B4, 0x10000);
        memory.WriteU32(0x8011B7BC, 0x50000);
        memory.WriteU32(0x8011B7C4, 0x2000);
        Dispatcher.Register(new Stage4DispatchTable());
        Dispatcher.MakeResident("stage4");

        Dispatcher.Call(cpu, memory, 0x8010D774u);

        Assert.Equal(0x100u, memory.ReadU32(0x8011B7C0));
        Assert.Equal(0x1000u, memory.ReadU32(0x8011B7C4));
    }

    [Fact]
    public void SmallStepWithinOneSlotLeavesTheHistoryAlone()
    {
        // func_801055F8: the step at 0x8011B544 (64) equals its target, and moving the
        // accumulator at 0x8011B548 from 0x10 to 0x50 stays in slot 0, so no history slot at
        // 0x8011B188 may be rewritten.
        var memory = new PSMemory();
        var cpu = new CpuContext { A0 = 0x80090000 };
        memory.WriteU16(0x8011B544, 64);
        memory.WriteU16(0x8011B546, 64);
        memory.WriteU16(0x8011B548, 0x10);
        memory.WriteU16(0x8009007C, 0x1234);
        memory.WriteU16(0x8011B188, 0x5555);
        memory.WriteU16(0x8011B194, 0x6666);
        Dispatcher.Register(new Stage4DispatchTable());
        Dispatcher.MakeResident("stage4");

        Dispatcher.Call(cpu, memory, 0x801055F8u);

        Assert.Equal(0x50, memory.ReadU16(0x8011B548));
        Assert.Equal(0x5555, memory.ReadU16(0x8011B188));
        Assert.Equal(0x6666, memory.ReadU16(0x8011B194));
    }

    [Fact]
    public void Stage5SpriteOffsetsReadTheHalfwordAtS0Plus54AsSigned()
    {
        // func_801041F8_stage5: LH loads the halfword at S0+0x54 sign-extended, so h = -8
        // places the last sprite at X = [SP+0x38] + (h >>> 3) - 6 and
        // Y = [SP+0x3C] - 8 + h*h/16 + (h >>> 3), whose low halfwords are 93 and 95.
        var memory = new PSMemory();
        var cpu = new CpuContext { S0 = 0x80090000, SP = 0x801FFF00 };
        memory.WriteU16(0x80090054, 0xFFF8);
        memory.WriteU16(0x801FFF38, 100);
        memory.WriteU16(0x801FFF3C, 100);
        Dispatcher.Register(new Stage5DispatchTable());
        Dispatcher.MakeResident("stage5");

        Dispatcher.Call(cpu, memory, 0x801041F8u);

        Assert.Equal(93, memory.ReadU16(0x801FFF14));
        Assert.Equal(95, memory.ReadU16(0x801FFF16));
        Assert.Equal(0x801FFF50u, cpu.SP);
    }
}
