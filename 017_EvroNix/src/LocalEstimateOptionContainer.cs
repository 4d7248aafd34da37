/*
 * Holds a named set of serialized options (wrap mode, a Guid selection and a splitter share); the
 * OnDeserialized callback creates those the data lacked.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SettingsInterfaces;

namespace EvroNix
{
	[DataContract]
	public class LocalEstimateOptionContainer : ILocalEstimateOptionContainer
	{
		[DataMember(Order = 1)]
		public string Name { get; set; }

		public IEnumerable<IOption> Items
		{
			// Only WrapMode is listed; the Guid and splitter options are persisted but not
			// reachable here.
			get { return new IOption[] { WrapMode }; }
		}

		[DataMember(Order = 2)]
		public IOption<string> WrapMode { get; set; }

		[DataMember(Order = 3)]
		public IOption<Guid> LastSelectedCodificatorId { get; set; }

		[DataMember(Order = 4)]
		public IOption<double> VericalSplitterPercent { get; set; }

        public ICommonSettingsList Root { get; set; }

		public void Save()
		{
		}

		/// <summary>
		/// Name and the options keep what was read; a new splitter reads 20 like the classificator's.
		/// </summary>
		private void InitDefaults()
		{
			if (WrapMode == null) WrapMode = new Option<string> { Value = "One", Name = "WrapMode" };
			if (LastSelectedCodificatorId == null) LastSelectedCodificatorId = new Option<Guid>("LastSelectedCodificatorId", Guid.Empty);
			if (VericalSplitterPercent == null) VericalSplitterPercent = new Option<double>("VerticalSplitterPercent", 20);
		}

		[OnDeserialized]
		private void OnDeserializedMethod(StreamingContext context)
		{
			InitDefaults();
		}
	}
}
