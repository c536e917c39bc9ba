/*
 * Maps absolute entry addresses inside one loaded code region to the managed methods that stand in
 * for the code at those addresses, so that a caller holding a CpuContext and an IMemory can invoke
 * the right method for a target address. The class implements IOverlay with fixed values: a name,
 * a first disc LBA, a load base and a size that together describe the region, plus the
 * address-to-method table. Every value is set when an instance is created and none changes
 * afterwards, so the class holds no mutable state. Lookups must use the same absolute form as the
 * keys, not an offset from Base.
 */
#nullable enable

using System;
using System.Collections.Generic;

using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    /// <summary>
    /// Per-overlay function lookup, keyed by target virtual address (absolute,
    /// e.g. 0x80100228). The dispatcher consults this when control lands
    /// inside this overlay's region.
    ///
    /// vaddrs are absolute. Each entry maps to a managed method in
    /// `CastlevaniaChronicles_ending`.
    /// </summary>
    public sealed class EndingDispatchTable : IOverlay
    {
        /// <summary>
        /// Expression-bodied, so each read returns the same literal, "ending". Like Base, Size and
        /// LbaStart, it is a compile-time constant with no backing field, so two instances of this
        /// class report identical values. Only the Functions table is built per instance. Changing
        /// this string changes the identifier the IOverlay interface reports for the region, while
        /// the methods it maps to stay in the same class.
        /// </summary>
        public string Name => "ending";

        /// First disc LBA that contains this overlay's bytes.
        public int LbaStart => 722;

        /// Load base of the overlay (32-bit address).
        public uint Base => 0x80100000u;

        /// <summary>
        /// The region starts at Base and runs for 0x14000 bytes, which is 81920. Its last byte is
        /// at 0x80113FFF, and Base plus Size gives 0x80114000. Every key in Functions falls inside
        /// this span. The lowest key, 0x80100228, is 0x228 (552) bytes past Base. The highest,
        /// 0x80107AE4, is 0x7AE4 (31460) bytes past Base, so the mapped entry points occupy only
        /// the lower part of the region. An address above that but still below 0x80114000 lies
        /// inside the region yet has no entry.
        /// </summary>
        public uint Size => 0x00014000u;

        /// <summary>
        /// The get-only auto-property initializer builds this Dictionary once per instance, at
        /// construction, and exposes it only through the read-only interface. Lookup is by exact
        /// key, so 0x80101684 finds its method while 0x80101686, which falls between entries, finds
        /// nothing. Plain Dictionary behaviour applies: TryGetValue returns false for an absent
        /// key, and the indexer throws KeyNotFoundException. Each entry is a method-group
        /// conversion, so every target must be a static method taking (CpuContext, IMemory) and
        /// returning void, or the file will not compile. Every key shown is a multiple of four.
        /// Indexer-style initializers call the setter, so a repeated key would silently replace the
        /// earlier method instead of throwing.
        /// </summary>
        public IReadOnlyDictionary<uint, System.Action<CpuContext, IMemory>> Functions { get; } =
            new Dictionary<uint, System.Action<CpuContext, IMemory>>
            {
                [0x80100228u] = CastlevaniaChronicles_ending.func_80100228,
                [0x80100748u] = CastlevaniaChronicles_ending.func_80100748,
                [0x801008D4u] = CastlevaniaChronicles_ending.func_801008D4_ending,
                [0x801008F4u] = CastlevaniaChronicles_ending.func_801008F4,
                [0x80100904u] = CastlevaniaChronicles_ending.func_80100904_ending,
                [0x801009DCu] = CastlevaniaChronicles_ending.func_801009DC,
                [0x80100B0Cu] = CastlevaniaChronicles_ending.func_80100B0C,
                [0x80100B48u] = CastlevaniaChronicles_ending.func_80100B48_ending,
                [0x80100BE0u] = CastlevaniaChronicles_ending.func_80100BE0,
                [0x80100C20u] = CastlevaniaChronicles_ending.func_80100C20_ending,
                [0x80100C78u] = CastlevaniaChronicles_ending.func_80100C78_ending,
                [0x80100C90u] = CastlevaniaChronicles_ending.func_80100C90_ending,
                [0x80100D18u] = CastlevaniaChronicles_ending.func_80100D18_ending,
                [0x80100E88u] = CastlevaniaChronicles_ending.func_80100E88_ending,
                [0x80100EACu] = CastlevaniaChronicles_ending.func_80100EAC,
                [0x80100FE0u] = CastlevaniaChronicles_ending.func_80100FE0_ending,
                [0x8010100Cu] = CastlevaniaChronicles_ending.func_8010100C,
                [0x80101034u] = CastlevaniaChronicles_ending.func_80101034_ending,
                [0x8010114Cu] = CastlevaniaChronicles_ending.func_8010114C_ending,
                [0x8010116Cu] = CastlevaniaChronicles_ending.func_8010116C,
                [0x80101184u] = CastlevaniaChronicles_ending.func_80101184_ending,
                [0x80101268u] = CastlevaniaChronicles_ending.func_80101268_ending,
                [0x801012E0u] = CastlevaniaChronicles_ending.func_801012E0_ending,
                [0x80101314u] = CastlevaniaChronicles_ending.func_80101314_ending,
                [0x801014F8u] = CastlevaniaChronicles_ending.func_801014F8_ending,
                [0x80101584u] = CastlevaniaChronicles_ending.func_80101584,
                [0x801015E4u] = CastlevaniaChronicles_ending.func_801015E4_ending,
                [0x80101680u] = CastlevaniaChronicles_ending.func_80101680,
                [0x80101684u] = CastlevaniaChronicles_ending.func_80101684_ending,
                [0x801016ACu] = CastlevaniaChronicles_ending.func_801016AC_ending,
                [0x801016E4u] = CastlevaniaChronicles_ending.func_801016E4,
                [0x80101770u] = CastlevaniaChronicles_ending.func_80101770_ending,
                [0x80101774u] = CastlevaniaChronicles_ending.func_80101774_ending,
                [0x80101840u] = CastlevaniaChronicles_ending.func_80101840_ending,
                [0x80101844u] = CastlevaniaChronicles_ending.func_80101844,
                [0x801019A4u] = CastlevaniaChronicles_ending.func_801019A4,
                [0x80101AF8u] = CastlevaniaChronicles_ending.func_80101AF8_ending,
                [0x80101B04u] = CastlevaniaChronicles_ending.func_80101B04,
                [0x80101C00u] = CastlevaniaChronicles_ending.func_80101C00,
                [0x80101C10u] = CastlevaniaChronicles_ending.func_80101C10_ending,
                [0x80101C14u] = CastlevaniaChronicles_ending.func_80101C14,
                [0x80101C28u] = CastlevaniaChronicles_ending.func_80101C28,
                [0x80101C54u] = CastlevaniaChronicles_ending.func_80101C54,
                [0x80101C64u] = CastlevaniaChronicles_ending.func_80101C64,
                [0x80101D24u] = CastlevaniaChronicles_ending.func_80101D24_ending,
                [0x80101DA4u] = CastlevaniaChronicles_ending.func_80101DA4_ending,
                [0x80101DD0u] = CastlevaniaChronicles_ending.func_80101DD0,
                [0x80101E38u] = CastlevaniaChronicles_ending.func_80101E38_ending,
                [0x80101FDCu] = CastlevaniaChronicles_ending.func_80101FDC,
                [0x80102030u] = CastlevaniaChronicles_ending.func_80102030_ending,
                [0x801020F4u] = CastlevaniaChronicles_ending.func_801020F4_ending,
                [0x80102124u] = CastlevaniaChronicles_ending.func_80102124_ending,
                [0x8010213Cu] = CastlevaniaChronicles_ending.func_8010213C,
                [0x801022F0u] = CastlevaniaChronicles_ending.func_801022F0_ending,
                [0x80102384u] = CastlevaniaChronicles_ending.func_80102384,
                [0x80102444u] = CastlevaniaChronicles_ending.func_80102444_ending,
                [0x80102448u] = CastlevaniaChronicles_ending.func_80102448_ending,
                [0x80102524u] = CastlevaniaChronicles_ending.func_80102524,
                [0x801025DCu] = CastlevaniaChronicles_ending.func_801025DC_ending,
                [0x801026C4u] = CastlevaniaChronicles_ending.func_801026C4,
                [0x801027ECu] = CastlevaniaChronicles_ending.func_801027EC_ending,
                [0x80102804u] = CastlevaniaChronicles_ending.func_80102804,
                [0x801028F0u] = CastlevaniaChronicles_ending.func_801028F0_ending,
                [0x80102C44u] = CastlevaniaChronicles_ending.func_80102C44_ending,
                [0x80102CB0u] = CastlevaniaChronicles_ending.func_80102CB0_ending,
                [0x80102DFCu] = CastlevaniaChronicles_ending.func_80102DFC_ending,
                [0x80102E94u] = CastlevaniaChronicles_ending.func_80102E94_ending,
                [0x80102EA4u] = CastlevaniaChronicles_ending.func_80102EA4_ending,
                [0x80102F14u] = CastlevaniaChronicles_ending.func_80102F14,
                [0x801030D8u] = CastlevaniaChronicles_ending.func_801030D8_ending,
                [0x80103118u] = CastlevaniaChronicles_ending.func_80103118_ending,
                [0x80103328u] = CastlevaniaChronicles_ending.func_80103328,
                [0x80103364u] = CastlevaniaChronicles_ending.func_80103364_ending,
                [0x801033E4u] = CastlevaniaChronicles_ending.func_801033E4,
                [0x80103438u] = CastlevaniaChronicles_ending.func_80103438_ending,
                [0x801034A0u] = CastlevaniaChronicles_ending.func_801034A0,
                [0x801034B8u] = CastlevaniaChronicles_ending.func_801034B8_ending,
                [0x801034D0u] = CastlevaniaChronicles_ending.func_801034D0_ending,
                [0x80103578u] = CastlevaniaChronicles_ending.func_80103578_ending,
                [0x8010367Cu] = CastlevaniaChronicles_ending.func_8010367C,
                [0x801036E0u] = CastlevaniaChronicles_ending.func_801036E0,
                [0x80103714u] = CastlevaniaChronicles_ending.func_80103714_ending,
                [0x8010371Cu] = CastlevaniaChronicles_ending.func_8010371C_ending,
                [0x80103738u] = CastlevaniaChronicles_ending.func_80103738,
                [0x80103764u] = CastlevaniaChronicles_ending.func_80103764_ending,
                [0x80103774u] = CastlevaniaChronicles_ending.func_80103774,
                [0x80103798u] = CastlevaniaChronicles_ending.func_80103798,
                [0x801037B8u] = CastlevaniaChronicles_ending.func_801037B8,
                [0x801038F8u] = CastlevaniaChronicles_ending.func_801038F8_ending,
                [0x801039ACu] = CastlevaniaChronicles_ending.func_801039AC_ending,
                [0x80103A74u] = CastlevaniaChronicles_ending.func_80103A74,
                [0x80103A7Cu] = CastlevaniaChronicles_ending.func_80103A7C,
                [0x80103A80u] = CastlevaniaChronicles_ending.func_80103A80_ending,
                [0x80103B9Cu] = CastlevaniaChronicles_ending.func_80103B9C_ending,
                [0x80104150u] = CastlevaniaChronicles_ending.func_80104150_ending,
                [0x801041F8u] = CastlevaniaChronicles_ending.func_801041F8_ending,
                [0x8010432Cu] = CastlevaniaChronicles_ending.func_8010432C_ending,
                [0x80104AECu] = CastlevaniaChronicles_ending.func_80104AEC,
                [0x80104C38u] = CastlevaniaChronicles_ending.func_80104C38_ending,
                [0x80104C94u] = CastlevaniaChronicles_ending.func_80104C94,
                [0x80104CECu] = CastlevaniaChronicles_ending.func_80104CEC,
                [0x80104CF0u] = CastlevaniaChronicles_ending.func_80104CF0_ending,
                [0x80104D10u] = CastlevaniaChronicles_ending.func_80104D10_ending,
                [0x80104D18u] = CastlevaniaChronicles_ending.func_80104D18_ending,
                [0x80104DECu] = CastlevaniaChronicles_ending.func_80104DEC_ending,
                [0x80104DFCu] = CastlevaniaChronicles_ending.func_80104DFC,
                [0x80104E1Cu] = CastlevaniaChronicles_ending.func_80104E1C_ending,
                [0x80104EDCu] = CastlevaniaChronicles_ending.func_80104EDC_ending,
                [0x80105004u] = CastlevaniaChronicles_ending.func_80105004,
                [0x8010526Cu] = CastlevaniaChronicles_ending.func_8010526C,
                [0x801052A0u] = CastlevaniaChronicles_ending.func_801052A0_ending,
                [0x8010530Cu] = CastlevaniaChronicles_ending.func_8010530C_ending,
                [0x801054A0u] = CastlevaniaChronicles_ending.func_801054A0_ending,
                [0x801054F4u] = CastlevaniaChronicles_ending.func_801054F4_ending,
                [0x80105EC4u] = CastlevaniaChronicles_ending.func_80105EC4_ending,
                [0x80105ED4u] = CastlevaniaChronicles_ending.func_80105ED4,
                [0x80105F7Cu] = CastlevaniaChronicles_ending.func_80105F7C,
                [0x80105FBCu] = CastlevaniaChronicles_ending.func_80105FBC,
                [0x80106034u] = CastlevaniaChronicles_ending.func_80106034,
                [0x801060F0u] = CastlevaniaChronicles_ending.func_801060F0,
                [0x8010614Cu] = CastlevaniaChronicles_ending.func_8010614C,
                [0x80106208u] = CastlevaniaChronicles_ending.func_80106208,
                [0x801062B8u] = CastlevaniaChronicles_ending.func_801062B8,
                [0x80106398u] = CastlevaniaChronicles_ending.func_80106398,
                [0x80106438u] = CastlevaniaChronicles_ending.func_80106438,
                [0x801064ECu] = CastlevaniaChronicles_ending.func_801064EC,
                [0x80106500u] = CastlevaniaChronicles_ending.func_80106500,
                [0x80106544u] = CastlevaniaChronicles_ending.func_80106544,
                [0x80106590u] = CastlevaniaChronicles_ending.func_80106590,
                [0x801065E4u] = CastlevaniaChronicles_ending.func_801065E4,
                [0x8010663Cu] = CastlevaniaChronicles_ending.func_8010663C,
                [0x801066A4u] = CastlevaniaChronicles_ending.func_801066A4,
                [0x801066FCu] = CastlevaniaChronicles_ending.func_801066FC,
                [0x80106760u] = CastlevaniaChronicles_ending.func_80106760,
                [0x801067B0u] = CastlevaniaChronicles_ending.func_801067B0,
                [0x80106820u] = CastlevaniaChronicles_ending.func_80106820,
                [0x8010693Cu] = CastlevaniaChronicles_ending.func_8010693C,
                [0x801069B8u] = CastlevaniaChronicles_ending.func_801069B8,
                [0x80106A08u] = CastlevaniaChronicles_ending.func_80106A08,
                [0x80106A54u] = CastlevaniaChronicles_ending.func_80106A54_ending,
                [0x80106A88u] = CastlevaniaChronicles_ending.func_80106A88,
                [0x80106B6Cu] = CastlevaniaChronicles_ending.func_80106B6C,
                [0x80106BE8u] = CastlevaniaChronicles_ending.func_80106BE8_ending,
                [0x80106C80u] = CastlevaniaChronicles_ending.func_80106C80,
                [0x80106CFCu] = CastlevaniaChronicles_ending.func_80106CFC,
                [0x80106D68u] = CastlevaniaChronicles_ending.func_80106D68_ending,
                [0x80106D88u] = CastlevaniaChronicles_ending.func_80106D88,
                [0x80106DECu] = CastlevaniaChronicles_ending.func_80106DEC,
                [0x80106E50u] = CastlevaniaChronicles_ending.func_80106E50,
                [0x80106EB8u] = CastlevaniaChronicles_ending.func_80106EB8,
                [0x80106F1Cu] = CastlevaniaChronicles_ending.func_80106F1C,
                [0x80107218u] = CastlevaniaChronicles_ending.func_80107218_ending,
                [0x80107AE4u] = CastlevaniaChronicles_ending.func_80107AE4,
            };
    }
}
