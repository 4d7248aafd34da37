/*
 * Adds no members to CommonTreeFormOptionContainer, implementing only
 * IObjectListReferenceOptionContainer.
 */
using CaltabexCommon;
using SettingsInterfaces;

namespace EvroNix
{
	public class ObjectListReferenceOptionContainer : CommonTreeFormOptionContainer, IObjectListReferenceOptionContainer
	{
	}
}
