/*
 * Describes the "poststage1" overlay: where it starts on disc as a block number, its load address
 * and its size. It also maps each entry address to the C# method that implements it.
 */
using System;
using System.Collections.Generic;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
	public sealed class Poststage1DispatchTable : IOverlay
	{
		public string Name => "poststage1";
		public int LbaStart => 711;
		public uint Base => 0x80100000;
		/// <summary>
		/// With Base 0x80100000 and Size 0x5800, the overlay covers 0x80100000 up to 0x801057FF,
		/// and every key below falls inside that range.
		/// </summary>
		public uint Size => 0x5800;

		/// <summary>
		/// A caller can resolve a jump target to a delegate by exact address lookup. Only the 14
		/// listed addresses resolve.
		/// </summary>
		public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } =
			new Dictionary<uint, Action<CpuContext, IMemory>>
			{
				[0x80100250u] = CastlevaniaChronicles_poststage1.func_80100250,
				[0x80100768u] = CastlevaniaChronicles_poststage1.func_80100768,
				[0x801008D4u] = CastlevaniaChronicles_poststage1.func_801008D4_poststage1,
				[0x80100904u] = CastlevaniaChronicles_poststage1.func_80100904_poststage1,
				[0x80100C20u] = CastlevaniaChronicles_poststage1.func_80100C20_poststage1,
				[0x80100C78u] = CastlevaniaChronicles_poststage1.func_80100C78_poststage1,
				[0x80100C90u] = CastlevaniaChronicles_poststage1.func_80100C90_poststage1,
				[0x80100D18u] = CastlevaniaChronicles_poststage1.func_80100D18_poststage1,
				[0x80100E28u] = CastlevaniaChronicles_poststage1.func_80100E28,
				[0x80100E88u] = CastlevaniaChronicles_poststage1.func_80100E88_poststage1,
				[0x80100FE0u] = CastlevaniaChronicles_poststage1.func_80100FE0_poststage1,
				[0x80101000u] = CastlevaniaChronicles_poststage1.func_80101000,
				[0x80101034u] = CastlevaniaChronicles_poststage1.func_80101034_poststage1,
				[0x80101088u] = CastlevaniaChronicles_poststage1.func_80101088,
			};
	}
}
