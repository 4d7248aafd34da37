/*
 * Adds no members to CommonTreeFormOptionContainer; it only implements
 * IContractsReferenceOptionContainer.
 */
using CaltabexCommon;
using SettingsInterfaces;

namespace EvroNix
{
    public class ContractsReferenceOptionContainer : CommonTreeFormOptionContainer, IContractsReferenceOptionContainer
    {

    }
}
