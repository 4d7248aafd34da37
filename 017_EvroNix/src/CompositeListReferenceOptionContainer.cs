/*
 * A data contract adding no members to CommonTreeFormOptionContainer beyond its interface.
 */
using System.Runtime.Serialization;
using SettingsInterfaces;

namespace EvroNix
{
	[DataContract]
	public class CompositeListReferenceOptionContainer : CommonTreeFormOptionContainer, ICompositeListReferenceOptionContainer
	{
	}
}
