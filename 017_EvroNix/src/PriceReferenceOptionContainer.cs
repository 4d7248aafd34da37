/*
 * Tree form settings plus the selected price zone and the wrap mode. These are saved as orders 4
 * and 5, after the base members.
 */
using System;
using System.Runtime.Serialization;
using SettingsInterfaces;
using SettingsInterfaces.Impl;


namespace EvroNix
{
	[DataContract]
	public class PriceReferenceOptionContainer : CommonTreeFormOptionContainer, IPriceReferenceOptionContainer, IWrapModeOptionContainer
	{
		[DataMember(Order = 4)]
		public IOption<int> SelectedZone { get; set; }

		[DataMember(Order = 5)]
		public IOption<String> WrapMode { get; set; }
	}
}
