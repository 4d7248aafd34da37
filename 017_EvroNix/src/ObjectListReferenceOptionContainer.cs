/*
 * Adds no members to CommonTreeFormOptionContainer, implementing only
 * IObjectListReferenceOptionContainer.
 */
using System.Runtime.Serialization;
using ArosCommon;
using SettingsInterfaces;

namespace EvroNix
{
	[DataContract]
	public class ObjectListReferenceOptionContainer : CommonTreeFormOptionContainer, IObjectListReferenceOptionContainer
	{
	}
}
