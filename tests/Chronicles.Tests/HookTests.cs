/*
 * Calls the game's hook and service methods directly, in-process, against a fresh PSMemory and a
 * CpuContext that holds only the registers a hook reads, then checks what was written to memory or
 * returned. Process-wide switches such as Widescreen.Enabled, Cheats.EnabledMask and
 * LibEtc.BeforeVSync are set inside try and put back in finally, so a failing assertion does not
 * carry them into the next test. Each achievement test works on its own new temporary folder.
 */
using Xunit;
using Chronicles.AchievementSystem;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Host.Window;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;

namespace Chronicles.Tests;

// Widescreen.Enabled, Cheats.EnabledMask and the VSync hook are process-wide: the tests that set
// them stay in this class, whose tests run one at a time.
public class HookTests
{
    // The stand-in's GsSortFastSprite draws nothing, so the cloud's copy is seen through the X that
    // the hook writes into the entry around that call.
    sealed class RecordingMemory : IMemory
    {
        public readonly PSMemory Inner = new();
        /// <summary>
        /// Records every 16-bit write made through this wrapper, in order, as signed values; writes
        /// made straight to Inner, as the test setup does, are not recorded.
        /// </summary>
        public readonly List<(uint Address, short Value)> Writes16 = [];
        public byte ReadU8(uint a) => Inner.ReadU8(a);
        public ushort ReadU16(uint a) => Inner.ReadU16(a);
        public uint ReadU32(uint a) => Inner.ReadU32(a);
        public void WriteU8(uint a, byte v) => Inner.WriteU8(a, v);
        public void WriteU16(uint a, ushort v) { Writes16.Add((a, (short)v)); Inner.WriteU16(a, v); }
        public void WriteU32(uint a, uint v) => Inner.WriteU32(a, v);
        public uint ReadWordLeft(uint c, uint a) => Inner.ReadWordLeft(c, a);
        public uint ReadWordRight(uint c, uint a) => Inner.ReadWordRight(c, a);
        public void WriteWordLeft(uint a, uint v) => Inner.WriteWordLeft(a, v);
        public void WriteWordRight(uint a, uint v) => Inner.WriteWordRight(a, v);
    }

    [Theory]
    // x=-100 (width 64): its copy at 284 enters the band -43..299; x=0: its copy at -384 stays out.
    [InlineData(true, -100, new short[] { 284, -100 })]
    [InlineData(true, 0, new short[0])]
    [InlineData(false, -100, new short[0])]
    public void CloudCopyIsDrawnOneTileAwayOnlyWhenItEntersTheBand(bool widescreen, short x, short[] writes)
    {
        const uint entry = 0x80090000;
        var memory = new RecordingMemory();
        // The setup writes go to Inner so that they stay out of Writes16: X at entry + 4 and width
        // 64 at entry + 8.
        memory.Inner.WriteU16(entry + 4, (ushort)x);
        memory.Inner.WriteU16(entry + 8, 64);
        var cpu = new CpuContext { A0 = entry, A1 = 0x80091000, A2 = 0x80092000 };
        Widescreen.Enabled = widescreen;
        try { CloudRenderer.DrawCloud(cpu, memory); }
        finally { Widescreen.Enabled = false; }

        // With widescreen on and x = -100, the hook writes the copy's X, 284 = -100 + 384, and
        // then puts -100 back; in the other two cases it writes nothing.
        Assert.Equal(writes, memory.Writes16.Select(w => w.Value));
        Assert.Equal(x, (short)memory.ReadU16(entry + 4));
        Assert.Equal((entry, 0x80091000u, 0x80092000u), (cpu.A0, cpu.A1, cpu.A2));
    }

    // A flat quad (GPU code 0x28) appended at `at`: a header counting 5 words, then the code word
    // and four vertices (Y << 16 | X).
    static uint AppendQuad(IMemory memory, uint at, short x)
    {
        memory.WriteU32(at, 5u << 24);
        memory.WriteU32(at + 4, 0x28u << 24);
        for (uint i = 0; i < 4; i++)
            memory.WriteU32(at + 8 + i * 4, (7u << 16) | (ushort)(x + i));
        // Stores at + 24, the address just past this quad's six words, at 0x80097ca8 and returns
        // it, so a second quad can be appended right after.
        memory.WriteU32(0x80097ca8u, at + 24);
        return at + 24;
    }

    [Fact]
    public void ViewportShiftMovesOnlyThePacketsAppendedInsideTheScope()
    {
        var memory = new PSMemory();
        // With these three values WorldViewport.Shift returns -23.
        memory.WriteU32(0x8010ac44u, 0x8010ac54u);
        memory.WriteU16(0x8010ac56u, 32);
        memory.WriteU16(0x80059248u, 20);
        Widescreen.Enabled = true;
        try
        {
            Assert.Equal(-23, WorldViewport.Shift(memory));
            // The first quad goes at 0x80100000 before the scope, so next is 0x80100018 and the
            // second quad's vertices start at 0x80100020.
            uint next = AppendQuad(memory, 0x80100000, 100);
            using (WorldViewport.Begin(memory))
                AppendQuad(memory, next, 200);
        }
        finally { Widescreen.Enabled = false; }

        for (uint i = 0; i < 4; i++)
        {
            Assert.Equal((7u << 16) | (100 + i), memory.ReadU32(0x80100008 + i * 4));
            // Only the quad appended inside the scope moves: its X values 200..203 become
            // 177..180, a shift of -23, while Y stays 7 and the first quad keeps 100..103.
            Assert.Equal((7u << 16) | (177 + i), memory.ReadU32(0x80100020 + i * 4));
        }
    }

    [Theory]
    [InlineData(0x80041230u, 0x02, false)] // the clear packet already linked: AddPrim is skipped
    [InlineData(0x80041230u, 0x2C, true)]  // another packet is added as usual
    [InlineData(0x80041234u, 0x02, true)]  // another call site is not examined
    public void AddPrimKeepsTheExistingClearPacket(uint returnAddress, byte code, bool addPrim)
    {
        var memory = new PSMemory();
        // The word at A0 holds A1's low 24 bits, so the packet at A1 is already linked into the
        // table; byte +7 is the top byte of the packet's second word, where AppendQuad puts the
        // GPU code.
        var cpu = new CpuContext { RA = returnAddress, A0 = 0x80098000, A1 = 0x80097B28 };
        memory.WriteU32(0x80098000, 0x04097B28);
        memory.WriteU32(0x80097B28, 0x03123456);
        memory.WriteU8(0x80097B28 + 7, code);

        // BeforeAddPrim returns true when AddPrim should run as usual and false when it is to be
        // skipped.
        Assert.Equal(addPrim, OrderingTableFix.BeforeAddPrim(cpu, memory));
    }

    [Fact]
    public void MovieButtonsAreHeldBackUntilReleased()
    {
        Extras.BeginMovie(2);
        // After BeginMovie(2), bits 0x60 of 0x61 are held back while they stay pressed; once a
        // press without them arrives (0x01), the wait ends and the next 0x61 passes through whole.
        Assert.Equal(0x01u, Extras.FilterMovieButtons(0x61));
        Assert.Equal(0x01u, Extras.FilterMovieButtons(0x01)); // released: the wait ends
        Assert.Equal(0x61u, Extras.FilterMovieButtons(0x61));
        Extras.BeginMovie(1);
        // After BeginMovie(1), 0x40 passes at once, with no wait for a release first.
        Assert.Equal(0x40u, Extras.FilterMovieButtons(0x40));
    }

    [Fact]
    public void GalleryPresentKeepsTheRegistersVSyncChanges()
    {
        var cpu = new CpuContext { A0 = 5, V0 = 6, RA = 0x80012345 };
        uint seenA0 = 1;
        // The hook records A0 and clears V0 and RA; this checks that PresentGallery calls VSync
        // with A0 = 0 and afterwards restores the three registers as they were before.
        LibEtc.BeforeVSync = (c, _) => { seenA0 = c.A0; c.V0 = c.RA = 0; };
        try { Extras.PresentGallery(cpu, new PSMemory()); }
        finally { LibEtc.BeforeVSync = null; }

        Assert.Equal(0u, seenA0);
        Assert.Equal((5u, 6u, 0x80012345u), (cpu.A0, cpu.V0, cpu.RA));
    }

    [Theory]
    [InlineData(15, 7, 0u)]
    [InlineData(20, 0, 0u)]
    [InlineData(15, 8, 3u)]
    [InlineData(16, 0, 3u)]
    public void SoundBankWaitModeFollowsStateAndBank(byte state, byte bank, uint mode)
    {
        // At state 15, bank 7 gives mode 0 and bank 8 gives 3; with bank 0, state 16 gives 3 and
        // state 20 gives 0.
        var memory = new PSMemory();
        memory.WriteU8(0x80059286, state);
        memory.WriteU8(0x800592c4, bank);
        Assert.Equal(mode, SoundBankTransition.WaitMode(memory));
    }

    /// <summary>
    /// Two sets of limits: 2000 ms stalled with 1 GiB (1L &lt;&lt; 30) of private bytes and 128 MiB
    /// (128L &lt;&lt; 20) of growth, or 10000 ms with 2 GiB and growth 0; each false row is one
    /// unit below exactly one limit.
    /// </summary>
    [Theory]
    [InlineData(2000, 1L << 30, 128L << 20, true)]
    [InlineData(1999, 1L << 30, 128L << 20, false)]
    [InlineData(2000, (1L << 30) - 1, 128L << 20, false)]
    [InlineData(2000, 1L << 30, (128L << 20) - 1, false)]
    [InlineData(10000, 2L << 30, 0, true)]
    [InlineData(9999, 2L << 30, 0, false)]
    [InlineData(10000, (2L << 30) - 1, 0, false)]
    public void RunawayGuardStopsOnlyPastBothLimits(long stalledMs, long privateBytes, long growth, bool stop) =>
        Assert.Equal(stop, RunDiagnostics.ShouldStop(stalledMs, privateBytes, growth));

    [Fact]
    public void StateLineDescribesTheCapturedGameState()
    {
        var memory = new PSMemory();
        memory.WriteU8(0x80059286, 15);
        memory.WriteU8(0x800592c4, 2);
        memory.WriteU8(0x800592d0, 4);
        memory.WriteU8(0x8005a822, 48);
        memory.WriteU16(0x8005a820, 0x0102);
        memory.WriteU8(0x80059292, 3);
        // -4096 is stored as its two's-complement uint and must come back signed as yFixed=-4096.
        memory.WriteU32(0x8005a80c, unchecked((uint)-4096));
        Cheats.EnabledMask = 9;
        try
        {
            var line = RunDiagnostics.Describe(RunDiagnostics.Capture(new CpuContext { RA = 0x80041230 }, memory));
            // The byte 2 at 0x800592c4 prints as stage=3; playerFlags prints as four hex digits
            // and RA as eight, without a prefix.
            Assert.Equal("state=15 stage=3 room=4 hp=48 playerFlags=0102 lives=3 yFixed=-4096 RA=80041230 cheats=9", line);
        }
        finally { Cheats.EnabledMask = 0; }
    }

    [Fact]
    public void WarmupPreparesTheGameMethodsOnce()
    {
        Assert.True(CodeWarmup.Prepare() > 0);
        // Preparation happens once per process: the second call finds nothing left to prepare and
        // returns 0.
        Assert.Equal(0, CodeWarmup.Prepare());
    }

    [Fact]
    public void ControlsRegisterTheirMenuAndPopupOnce()
    {
        Controls.Initialize();
        // The second call must add neither a second menu nor a second popup.
        Controls.Initialize();

        var menu = Assert.Single(MenuRegistry.Menus, m => m.TitleKey == "chronicles.controls");
        Assert.Equal("menu.system", menu.AfterKey);
        Assert.Equal(("chronicles.controls.configure", typeof(ControlsPopup)), Assert.Single(menu.Items));
        Assert.Single(PopupManager.Popups.OfType<ControlsPopup>());
    }

    static readonly AchievementDefinition[] Definitions = [new("first", "First", "Do it once.", 10), new("second", "Second", "Do it again.", 20)];

    [Fact]
    public void UnlockIsKeptAcrossAReopen()
    {
        var directory = Directory.CreateTempSubdirectory().FullName;
        var when = new DateTimeOffset(2024, 5, 1, 12, 0, 0, TimeSpan.Zero);
        using (var service = new AchievementService(directory, Definitions))
        {
            service.BeginRun(isDemo: false);
            Assert.True(service.CompleteVerifiedObjective("first", when));
            // Completing an already unlocked id returns false and keeps the first time, as the
            // reopen below shows.
            Assert.False(service.CompleteVerifiedObjective("first", when.AddDays(1)));
            // An unlock queues one notification that carries the objective's id.
            Assert.True(service.TryDequeueNotification(out var shown) && shown.Id == "first");
        }

        using var reopened = new AchievementService(directory, Definitions);
        // Reopening the folder reads back the saved time for "first"; "second" stays null, so only
        // its 10 points count.
        Assert.Equal(new DateTimeOffset?[] { when, null }, reopened.Snapshot.Entries.Select(e => e.UnlockedAt));
        Assert.Equal(10, reopened.Snapshot.EarnedPoints);
    }

    [Fact]
    public void ASecondStoreOnTheSameFolderIsReadOnly()
    {
        var directory = Directory.CreateTempSubdirectory().FullName;
        using var first = new AchievementStore(directory);
        // Both stores are open on the same folder at once; the second reports an Error and refuses
        // to unlock, while the first still can.
        using var second = new AchievementStore(directory);

        Assert.NotNull(second.Error);
        Assert.False(second.Unlock("first", DateTimeOffset.UtcNow));
        Assert.True(first.Unlock("first", DateTimeOffset.UtcNow));
    }

    [Fact]
    public void CheatsEndEligibilityUntilTheNextRun()
    {
        using var service = new AchievementService(Directory.CreateTempSubdirectory().FullName, Definitions);
        service.BeginRun(isDemo: false);
        service.SetCheatsEnabled(true);
        // While cheats are on, completing an objective is refused.
        Assert.False(service.CompleteVerifiedObjective("first", DateTimeOffset.UtcNow));

        // Turning cheats off again does not restore eligibility within the same run; only the next
        // BeginRun does.
        service.SetCheatsEnabled(false);
        Assert.False(service.Snapshot.IsEligible);
        service.BeginRun(isDemo: false);
        Assert.True(service.CompleteVerifiedObjective("first", DateTimeOffset.UtcNow));
    }
}
