/*
 * Tree form settings that add nothing to the base splitter and tree visibility options.
 */
using System.Runtime.Serialization;
using SettingsInterfaces;


namespace EvroNix
{
	[DataContract]
	public class InformReferenceOptionContainer : CommonTreeFormOptionContainer, IInformReferenceOptionContainer
	{
	}
}
