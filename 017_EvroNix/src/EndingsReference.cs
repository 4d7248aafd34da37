/*
 * Holds a named container with a single wrap-mode option, listed through Items; its values are
 * assigned only when data-contract deserialization completes, where the data lacked them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using SettingsInterfaces;

namespace EvroNix
{
	[DataContract]
	public class EndingReferenсe : IEndingReferenсeOptionContainer
	{
		[DataMember(Order = 0)]
		public string Name { get; set; }

		[DataMember(Order = 1)]
		public IOption<string> WrapMode { get; private set; }

		public IEnumerable<IOption> Items
		{
			// Builds a new one-element array on each call.
			get { return new IOption[] { WrapMode }; }
		}

		private void InitDefaults()
		{
			if (WrapMode == null) WrapMode = new Option<string> { Value = "One", Name = "WrapMode" };
            Name = "Height";
		}

		[OnDeserialized]
		private void OnDeserializedMethod(StreamingContext context)
		{
			InitDefaults();
		}
	}
}
