/*
 * Describes one overlay, a block of guest memory named "stage6", and maps the guest addresses of
 * its functions to static C# methods that each take a CpuContext and an IMemory. Base and Size
 * give the address range the block covers, and LbaStart is a fixed number the IOverlay contract
 * asks for. Functions is the lookup table: a caller holding a guest address finds the matching
 * method there and calls it with the shared CPU context and memory. The class holds no mutable
 * state; every property returns a constant, or a dictionary built once when the instance is
 * created.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

/// <summary>
/// Implements IOverlay with constant values only, so separate instances describe the same overlay,
/// though each builds its own Functions dictionary. Being sealed, no subclass can override the
/// address range or the table.
/// </summary>
public sealed class Stage6DispatchTable : IOverlay
{
    /// <summary>
    /// Identifier string for this overlay. Any code that finds overlays by name needs this exact
    /// lowercase text, so changing it changes which lookups match.
    /// </summary>
    public string Name => "stage6";
    /// <summary>
    /// Returned as a constant from the IOverlay contract. Nothing in this class reads it, so its
    /// meaning comes from the code that consumes IOverlay; keep the number as it is unless that
    /// code says otherwise.
    /// </summary>
    public int LbaStart => 461;
    /// <summary>
    /// Lowest guest address of the overlay. Every key in Functions is at or above this value; the
    /// lowest key, 0x801009A4, is 0x9A4 bytes past it.
    /// </summary>
    public uint Base => 0x80100000u;
    /// <summary>
    /// Length of the overlay in bytes, 0x1B800 or 112,640. Base plus Size gives 0x8011B800, and
    /// every key in Functions lies between Base and that value; the highest key, 0x8010E5C8, sits
    /// at offset 0xE5C8. If Base or Size changes, the keys must still fall inside the new range.
    /// </summary>
    public uint Size => 0x1B800u;

    /// <summary>
    /// Maps each function's guest entry address to the C# method that carries out that function.
    /// Lookups need an exact key, so an address in the middle of a function body finds nothing;
    /// only entry addresses are listed. Each value is a method group converted to
    /// Action&lt;CpuContext, IMemory&gt;, so the compiler rejects any target that is not a static
    /// method taking those two arguments and returning void. The initializer uses indexer
    /// assignment, not Add, so a repeated key replaces the earlier entry without error and the last
    /// one wins. Keep each key unique when adding entries. Many method names carry a "_stage6"
    /// suffix and some do not, but only the key matters for lookup. Entries are listed in ascending
    /// address order, which makes a missing or repeated address easy to spot; a Dictionary does not
    /// keep or use that order. The property is get-only and typed IReadOnlyDictionary, so callers
    /// see a read-only view.
    /// </summary>
    public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } = new Dictionary<uint, Action<CpuContext, IMemory>>
    {
        [0x801009A4u] = CastlevaniaChronicles_stage6.func_801009A4,
        [0x80100A24u] = CastlevaniaChronicles_stage6.func_80100A24,
        [0x80100AF8u] = CastlevaniaChronicles_stage6.func_80100AF8,
        [0x80100C20u] = CastlevaniaChronicles_stage6.func_80100C20_stage6,
        [0x80100C78u] = CastlevaniaChronicles_stage6.func_80100C78_stage6,
        [0x80100C90u] = CastlevaniaChronicles_stage6.func_80100C90_stage6,
        [0x80100D18u] = CastlevaniaChronicles_stage6.func_80100D18_stage6,
        [0x80100E88u] = CastlevaniaChronicles_stage6.func_80100E88_stage6,
        [0x80100FE0u] = CastlevaniaChronicles_stage6.func_80100FE0_stage6,
        [0x80101034u] = CastlevaniaChronicles_stage6.func_80101034_stage6,
        [0x80101114u] = CastlevaniaChronicles_stage6.func_80101114,
        [0x8010114Cu] = CastlevaniaChronicles_stage6.func_8010114C_stage6,
        [0x80101184u] = CastlevaniaChronicles_stage6.func_80101184_stage6,
        [0x80101268u] = CastlevaniaChronicles_stage6.func_80101268_stage6,
        [0x801012E0u] = CastlevaniaChronicles_stage6.func_801012E0_stage6,
        [0x80101314u] = CastlevaniaChronicles_stage6.func_80101314_stage6,
        [0x801014D4u] = CastlevaniaChronicles_stage6.func_801014D4,
        [0x801014F8u] = CastlevaniaChronicles_stage6.func_801014F8_stage6,
        [0x801015E4u] = CastlevaniaChronicles_stage6.func_801015E4_stage6,
        [0x80101684u] = CastlevaniaChronicles_stage6.func_80101684_stage6,
        [0x801016ACu] = CastlevaniaChronicles_stage6.func_801016AC_stage6,
        [0x80101770u] = CastlevaniaChronicles_stage6.func_80101770_stage6,
        [0x80101774u] = CastlevaniaChronicles_stage6.func_80101774_stage6,
        [0x80101840u] = CastlevaniaChronicles_stage6.func_80101840_stage6,
        [0x80101A04u] = CastlevaniaChronicles_stage6.func_80101A04,
        [0x80101A84u] = CastlevaniaChronicles_stage6.func_80101A84,
        [0x80101AF0u] = CastlevaniaChronicles_stage6.func_80101AF0,
        [0x80101AF8u] = CastlevaniaChronicles_stage6.func_80101AF8_stage6,
        [0x80101B8Cu] = CastlevaniaChronicles_stage6.func_80101B8C,
        [0x80101C10u] = CastlevaniaChronicles_stage6.func_80101C10_stage6,
        [0x80101C74u] = CastlevaniaChronicles_stage6.func_80101C74_stage6,
        [0x80101D24u] = CastlevaniaChronicles_stage6.func_80101D24_stage6,
        [0x80101DA0u] = CastlevaniaChronicles_stage6.func_80101DA0,
        [0x80101DA4u] = CastlevaniaChronicles_stage6.func_80101DA4_stage6,
        [0x80101E38u] = CastlevaniaChronicles_stage6.func_80101E38_stage6,
        [0x80102030u] = CastlevaniaChronicles_stage6.func_80102030_stage6,
        [0x801020F4u] = CastlevaniaChronicles_stage6.func_801020F4_stage6,
        [0x80102124u] = CastlevaniaChronicles_stage6.func_80102124_stage6,
        [0x801021FCu] = CastlevaniaChronicles_stage6.func_801021FC,
        [0x801022F0u] = CastlevaniaChronicles_stage6.func_801022F0_stage6,
        [0x8010233Cu] = CastlevaniaChronicles_stage6.func_8010233C,
        [0x80102444u] = CastlevaniaChronicles_stage6.func_80102444_stage6,
        [0x80102448u] = CastlevaniaChronicles_stage6.func_80102448_stage6,
        [0x801024D4u] = CastlevaniaChronicles_stage6.func_801024D4,
        [0x801025DCu] = CastlevaniaChronicles_stage6.func_801025DC_stage6,
        [0x8010278Cu] = CastlevaniaChronicles_stage6.func_8010278C,
        [0x801027ECu] = CastlevaniaChronicles_stage6.func_801027EC_stage6,
        [0x801028F0u] = CastlevaniaChronicles_stage6.func_801028F0_stage6,
        [0x80102A54u] = CastlevaniaChronicles_stage6.func_80102A54,
        [0x80102C10u] = CastlevaniaChronicles_stage6.func_80102C10,
        [0x80102C1Cu] = CastlevaniaChronicles_stage6.func_80102C1C,
        [0x80102C44u] = CastlevaniaChronicles_stage6.func_80102C44_stage6,
        [0x80102C78u] = CastlevaniaChronicles_stage6.func_80102C78,
        [0x80102CB0u] = CastlevaniaChronicles_stage6.func_80102CB0_stage6,
        [0x80102DFCu] = CastlevaniaChronicles_stage6.func_80102DFC_stage6,
        [0x80102E94u] = CastlevaniaChronicles_stage6.func_80102E94_stage6,
        [0x80102EA4u] = CastlevaniaChronicles_stage6.func_80102EA4_stage6,
        [0x80102FC0u] = CastlevaniaChronicles_stage6.func_80102FC0,
        [0x801030B4u] = CastlevaniaChronicles_stage6.func_801030B4,
        [0x801030D8u] = CastlevaniaChronicles_stage6.func_801030D8_stage6,
        [0x80103118u] = CastlevaniaChronicles_stage6.func_80103118_stage6,
        [0x80103188u] = CastlevaniaChronicles_stage6.func_80103188,
        [0x8010323Cu] = CastlevaniaChronicles_stage6.func_8010323C,
        [0x801032BCu] = CastlevaniaChronicles_stage6.func_801032BC,
        [0x80103364u] = CastlevaniaChronicles_stage6.func_80103364_stage6,
        [0x80103390u] = CastlevaniaChronicles_stage6.func_80103390,
        [0x80103438u] = CastlevaniaChronicles_stage6.func_80103438_stage6,
        [0x801034B8u] = CastlevaniaChronicles_stage6.func_801034B8_stage6,
        [0x801034D0u] = CastlevaniaChronicles_stage6.func_801034D0_stage6,
        [0x80103548u] = CastlevaniaChronicles_stage6.func_80103548,
        [0x8010354Cu] = CastlevaniaChronicles_stage6.func_8010354C,
        [0x80103578u] = CastlevaniaChronicles_stage6.func_80103578_stage6,
        [0x801035ACu] = CastlevaniaChronicles_stage6.func_801035AC,
        [0x80103714u] = CastlevaniaChronicles_stage6.func_80103714_stage6,
        [0x8010371Cu] = CastlevaniaChronicles_stage6.func_8010371C_stage6,
        [0x80103764u] = CastlevaniaChronicles_stage6.func_80103764_stage6,
        [0x801037A8u] = CastlevaniaChronicles_stage6.func_801037A8,
        [0x801037ACu] = CastlevaniaChronicles_stage6.func_801037AC,
        [0x801037DCu] = CastlevaniaChronicles_stage6.func_801037DC,
        [0x801038BCu] = CastlevaniaChronicles_stage6.func_801038BC,
        [0x801038F8u] = CastlevaniaChronicles_stage6.func_801038F8_stage6,
        [0x80103968u] = CastlevaniaChronicles_stage6.func_80103968,
        [0x801039ACu] = CastlevaniaChronicles_stage6.func_801039AC_stage6,
        [0x801039F8u] = CastlevaniaChronicles_stage6.func_801039F8,
        [0x80103B54u] = CastlevaniaChronicles_stage6.func_80103B54,
        [0x80103B9Cu] = CastlevaniaChronicles_stage6.func_80103B9C_stage6,
        [0x80103EB8u] = CastlevaniaChronicles_stage6.func_80103EB8,
        [0x801040BCu] = CastlevaniaChronicles_stage6.func_801040BC,
        [0x80104150u] = CastlevaniaChronicles_stage6.func_80104150_stage6,
        [0x801041F8u] = CastlevaniaChronicles_stage6.func_801041F8_stage6,
        [0x8010432Cu] = CastlevaniaChronicles_stage6.func_8010432C_stage6,
        [0x80104770u] = CastlevaniaChronicles_stage6.func_80104770,
        [0x80104BCCu] = CastlevaniaChronicles_stage6.func_80104BCC,
        [0x80104CF0u] = CastlevaniaChronicles_stage6.func_80104CF0_stage6,
        [0x80104D18u] = CastlevaniaChronicles_stage6.func_80104D18_stage6,
        [0x80104E1Cu] = CastlevaniaChronicles_stage6.func_80104E1C_stage6,
        [0x80104EDCu] = CastlevaniaChronicles_stage6.func_80104EDC_stage6,
        [0x801052A0u] = CastlevaniaChronicles_stage6.func_801052A0_stage6,
        [0x80105308u] = CastlevaniaChronicles_stage6.func_80105308,
        [0x8010530Cu] = CastlevaniaChronicles_stage6.func_8010530C_stage6,
        [0x801054A0u] = CastlevaniaChronicles_stage6.func_801054A0_stage6,
        [0x801054F4u] = CastlevaniaChronicles_stage6.func_801054F4_stage6,
        [0x80105574u] = CastlevaniaChronicles_stage6.func_80105574_stage6,
        [0x80105710u] = CastlevaniaChronicles_stage6.func_80105710,
        [0x801057F4u] = CastlevaniaChronicles_stage6.func_801057F4,
        [0x80105B08u] = CastlevaniaChronicles_stage6.func_80105B08_stage6,
        [0x80105EBCu] = CastlevaniaChronicles_stage6.func_80105EBC,
        [0x80106278u] = CastlevaniaChronicles_stage6.func_80106278,
        [0x801064B4u] = CastlevaniaChronicles_stage6.func_801064B4,
        [0x80106804u] = CastlevaniaChronicles_stage6.func_80106804_stage6,
        [0x80106A54u] = CastlevaniaChronicles_stage6.func_80106A54_stage6,
        [0x80106BE8u] = CastlevaniaChronicles_stage6.func_80106BE8_stage6,
        [0x80106C74u] = CastlevaniaChronicles_stage6.func_80106C74,
        [0x80106D68u] = CastlevaniaChronicles_stage6.func_80106D68_stage6,
        [0x80107074u] = CastlevaniaChronicles_stage6.func_80107074,
        [0x80107218u] = CastlevaniaChronicles_stage6.func_80107218_stage6,
        [0x80107408u] = CastlevaniaChronicles_stage6.func_80107408_stage6,
        [0x80107424u] = CastlevaniaChronicles_stage6.func_80107424_stage6,
        [0x8010759Cu] = CastlevaniaChronicles_stage6.func_8010759C_stage6,
        [0x801075D8u] = CastlevaniaChronicles_stage6.func_801075D8,
        [0x80107630u] = CastlevaniaChronicles_stage6.func_80107630_stage6,
        [0x80107758u] = CastlevaniaChronicles_stage6.func_80107758,
        [0x8010775Cu] = CastlevaniaChronicles_stage6.func_8010775C,
        [0x80107790u] = CastlevaniaChronicles_stage6.func_80107790,
        [0x801077F8u] = CastlevaniaChronicles_stage6.func_801077F8,
        [0x80107840u] = CastlevaniaChronicles_stage6.func_80107840_stage6,
        [0x80107890u] = CastlevaniaChronicles_stage6.func_80107890,
        [0x80107940u] = CastlevaniaChronicles_stage6.func_80107940,
        [0x801079DCu] = CastlevaniaChronicles_stage6.func_801079DC,
        [0x801079F4u] = CastlevaniaChronicles_stage6.func_801079F4,
        [0x80107A3Cu] = CastlevaniaChronicles_stage6.func_80107A3C,
        [0x80107A8Cu] = CastlevaniaChronicles_stage6.func_80107A8C,
        [0x80107AD8u] = CastlevaniaChronicles_stage6.func_80107AD8,
        [0x80107B28u] = CastlevaniaChronicles_stage6.func_80107B28,
        [0x80107BACu] = CastlevaniaChronicles_stage6.func_80107BAC,
        [0x80107BF0u] = CastlevaniaChronicles_stage6.func_80107BF0,
        [0x80107D1Cu] = CastlevaniaChronicles_stage6.func_80107D1C,
        [0x8010812Cu] = CastlevaniaChronicles_stage6.func_8010812C,
        [0x8010820Cu] = CastlevaniaChronicles_stage6.func_8010820C,
        [0x801082FCu] = CastlevaniaChronicles_stage6.func_801082FC,
        [0x8010877Cu] = CastlevaniaChronicles_stage6.func_8010877C,
        [0x80108AF0u] = CastlevaniaChronicles_stage6.func_80108AF0,
        [0x80108D90u] = CastlevaniaChronicles_stage6.func_80108D90,
        [0x80108DC0u] = CastlevaniaChronicles_stage6.func_80108DC0_stage6,
        [0x80108FC8u] = CastlevaniaChronicles_stage6.func_80108FC8,
        [0x801090DCu] = CastlevaniaChronicles_stage6.func_801090DC_stage6,
        [0x801090E8u] = CastlevaniaChronicles_stage6.func_801090E8,
        [0x801092A8u] = CastlevaniaChronicles_stage6.func_801092A8,
        [0x80109704u] = CastlevaniaChronicles_stage6.func_80109704,
        [0x801098D4u] = CastlevaniaChronicles_stage6.func_801098D4,
        [0x80109AF4u] = CastlevaniaChronicles_stage6.func_80109AF4,
        [0x80109CE8u] = CastlevaniaChronicles_stage6.func_80109CE8_stage6,
        [0x80109D7Cu] = CastlevaniaChronicles_stage6.func_80109D7C,
        [0x80109D90u] = CastlevaniaChronicles_stage6.func_80109D90,
        [0x80109DD0u] = CastlevaniaChronicles_stage6.func_80109DD0,
        [0x80109E04u] = CastlevaniaChronicles_stage6.func_80109E04,
        [0x80109E40u] = CastlevaniaChronicles_stage6.func_80109E40,
        [0x80109FF8u] = CastlevaniaChronicles_stage6.func_80109FF8_stage6,
        [0x8010A034u] = CastlevaniaChronicles_stage6.func_8010A034_stage6,
        [0x8010A090u] = CastlevaniaChronicles_stage6.func_8010A090,
        [0x8010A148u] = CastlevaniaChronicles_stage6.func_8010A148_stage6,
        [0x8010A398u] = CastlevaniaChronicles_stage6.func_8010A398,
        [0x8010A3C8u] = CastlevaniaChronicles_stage6.func_8010A3C8,
        [0x8010A3F4u] = CastlevaniaChronicles_stage6.func_8010A3F4,
        [0x8010A5A8u] = CastlevaniaChronicles_stage6.func_8010A5A8_stage6,
        [0x8010A5B0u] = CastlevaniaChronicles_stage6.func_8010A5B0,
        [0x8010A860u] = CastlevaniaChronicles_stage6.func_8010A860_stage6,
        [0x8010A8E0u] = CastlevaniaChronicles_stage6.func_8010A8E0,
        [0x8010A94Cu] = CastlevaniaChronicles_stage6.func_8010A94C_stage6,
        [0x8010ABBCu] = CastlevaniaChronicles_stage6.func_8010ABBC_stage6,
        [0x8010ABC8u] = CastlevaniaChronicles_stage6.func_8010ABC8,
        [0x8010AC4Cu] = CastlevaniaChronicles_stage6.func_8010AC4C_stage6,
        [0x8010ACA4u] = CastlevaniaChronicles_stage6.func_8010ACA4_stage6,
        [0x8010ACBCu] = CastlevaniaChronicles_stage6.func_8010ACBC_stage6,
        [0x8010AD04u] = CastlevaniaChronicles_stage6.func_8010AD04_stage6,
        [0x8010AD50u] = CastlevaniaChronicles_stage6.func_8010AD50_stage6,
        [0x8010AE68u] = CastlevaniaChronicles_stage6.func_8010AE68_stage6,
        [0x8010AFACu] = CastlevaniaChronicles_stage6.func_8010AFAC,
        [0x8010B090u] = CastlevaniaChronicles_stage6.func_8010B090_stage6,
        [0x8010B31Cu] = CastlevaniaChronicles_stage6.func_8010B31C,
        [0x8010B394u] = CastlevaniaChronicles_stage6.func_8010B394_stage6,
        [0x8010B4D0u] = CastlevaniaChronicles_stage6.func_8010B4D0,
        [0x8010B5D0u] = CastlevaniaChronicles_stage6.func_8010B5D0_stage6,
        [0x8010B700u] = CastlevaniaChronicles_stage6.func_8010B700,
        [0x8010B72Cu] = CastlevaniaChronicles_stage6.func_8010B72C_stage6,
        [0x8010B930u] = CastlevaniaChronicles_stage6.func_8010B930,
        [0x8010BADCu] = CastlevaniaChronicles_stage6.func_8010BADC,
        [0x8010BCB0u] = CastlevaniaChronicles_stage6.func_8010BCB0,
        [0x8010BEC0u] = CastlevaniaChronicles_stage6.func_8010BEC0_stage6,
        [0x8010BFF0u] = CastlevaniaChronicles_stage6.func_8010BFF0,
        [0x8010C2B0u] = CastlevaniaChronicles_stage6.func_8010C2B0_stage6,
        [0x8010C32Cu] = CastlevaniaChronicles_stage6.func_8010C32C,
        [0x8010C3B8u] = CastlevaniaChronicles_stage6.func_8010C3B8,
        [0x8010C444u] = CastlevaniaChronicles_stage6.func_8010C444,
        [0x8010C4B0u] = CastlevaniaChronicles_stage6.func_8010C4B0,
        [0x8010C530u] = CastlevaniaChronicles_stage6.func_8010C530,
        [0x8010C5C8u] = CastlevaniaChronicles_stage6.func_8010C5C8_stage6,
        [0x8010C620u] = CastlevaniaChronicles_stage6.func_8010C620,
        [0x8010C684u] = CastlevaniaChronicles_stage6.func_8010C684,
        [0x8010C730u] = CastlevaniaChronicles_stage6.func_8010C730,
        [0x8010C7E4u] = CastlevaniaChronicles_stage6.func_8010C7E4_stage6,
        [0x8010C874u] = CastlevaniaChronicles_stage6.func_8010C874,
        [0x8010C888u] = CastlevaniaChronicles_stage6.func_8010C888,
        [0x8010C920u] = CastlevaniaChronicles_stage6.func_8010C920,
        [0x8010CA18u] = CastlevaniaChronicles_stage6.func_8010CA18,
        [0x8010CB0Cu] = CastlevaniaChronicles_stage6.func_8010CB0C,
        [0x8010CB20u] = CastlevaniaChronicles_stage6.func_8010CB20,
        [0x8010CBB8u] = CastlevaniaChronicles_stage6.func_8010CBB8,
        [0x8010CD10u] = CastlevaniaChronicles_stage6.func_8010CD10,
        [0x8010CE28u] = CastlevaniaChronicles_stage6.func_8010CE28,
        [0x8010D4DCu] = CastlevaniaChronicles_stage6.func_8010D4DC_stage6,
        [0x8010D6A0u] = CastlevaniaChronicles_stage6.func_8010D6A0_stage6,
        [0x8010D6F8u] = CastlevaniaChronicles_stage6.func_8010D6F8_stage6,
        [0x8010D7FCu] = CastlevaniaChronicles_stage6.func_8010D7FC_stage6,
        [0x8010DC10u] = CastlevaniaChronicles_stage6.func_8010DC10,
        [0x8010DFECu] = CastlevaniaChronicles_stage6.func_8010DFEC,
        [0x8010E1B0u] = CastlevaniaChronicles_stage6.func_8010E1B0,
        [0x8010E294u] = CastlevaniaChronicles_stage6.func_8010E294,
        [0x8010E3B8u] = CastlevaniaChronicles_stage6.func_8010E3B8,
        [0x8010E434u] = CastlevaniaChronicles_stage6.func_8010E434,
        [0x8010E4A4u] = CastlevaniaChronicles_stage6.func_8010E4A4,
        [0x8010E548u] = CastlevaniaChronicles_stage6.func_8010E548,
        [0x8010E59Cu] = CastlevaniaChronicles_stage6.func_8010E59C,
        [0x8010E5C8u] = CastlevaniaChronicles_stage6.func_8010E5C8_stage6,
    };
}
