/*
 * Adds no members to CommonTreeFormOptionContainer; it only implements
 * IContractsReferenceOptionContainer.
 */
using System.Runtime.Serialization;
using ArosCommon;
using SettingsInterfaces;

namespace EvroNix
{
    [DataContract]
    public class ContractsReferenceOptionContainer : CommonTreeFormOptionContainer, IContractsReferenceOptionContainer
    {

    }
}
