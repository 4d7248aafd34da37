/*
 * Holds a named set of serialized options (wrap mode, a Guid selection and a splitter share), but
 * the OnDeserialized callback resets only WrapMode.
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
		/// Name and the other two options keep what was read, or null when absent from the data.
		/// </summary>
		private void InitDefaults()
		{
			WrapMode = new Option<string> { Value = "One", Name = "WrapMode" };
		}

		[OnDeserialized]
		private void OnDeserializedMethod(StreamingContext context)
		{
			InitDefaults();
		}
	}
}
