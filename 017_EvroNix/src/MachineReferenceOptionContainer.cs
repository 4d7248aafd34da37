/*
 * Holds a selected zone and a wrap mode option, listed through Items in that order; after
 * deserialization InitDefaults gives each one the data lacked a fresh object.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using SettingsInterfaces;

namespace EvroNix
{
	[DataContract]
	public class MachineReferenceOptionContainer : IMachineReferenceOptionContainer
	{
		[DataMember(Order = 0)]
		public string Name { get; set; }

		public IEnumerable<IOption> Items
		{
			get { return new IOption[] { SelectedZone, WrapMode}; }
		}

		[DataMember(Order = 1)]
		public IOption<int> SelectedZone { get; set; }

		[DataMember(Order = 2)]
		public IOption<string> WrapMode { get; private set; }

		private void InitDefaults()
		{
			if (WrapMode == null) WrapMode = new Option<string> { Value = "One", Name = "WrapMode" };
			// The option's Name is HeightRanges, not SelectedZone, so anything matching options by
			// Name sees that string.
			if (SelectedZone == null) SelectedZone = new Option<int>() { Value = 0, Name = "HeightRanges" };
		}

		[OnDeserialized]
		private void OnDeserializedMethod(StreamingContext context)
		{
			InitDefaults();
		}
	}
}
