/*
 * Tree form settings plus the selected price zone and the wrap mode. These are saved as orders 4
 * and 5, after the base members.
 */
using System;
using System.Runtime.Serialization;
using SettingsInterfaces;


namespace EvroNix
{
	[DataContract]
	public class PriceReferenceOptionContainer : CommonTreeFormOptionContainer, IPriceReferenceOptionContainer, IWrapModeOptionContainer
	{
		[DataMember(Order = 4)]
		public IOption<int> SelectedZone { get; set; }

		[DataMember(Order = 5)]
		public IOption<String> WrapMode { get; set; }

		protected override void InitDefaults()
		{
			if (SelectedZone == null) SelectedZone = new Option<int>("SelectedZone", 0);
			if (WrapMode == null) WrapMode = new Option<String>("WrapMode", "One");
		}
	}
}
