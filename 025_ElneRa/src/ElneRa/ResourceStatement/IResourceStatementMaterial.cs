/*
 * Describes a statement row that is also a material resource and adds a settable IsLocked flag.
 */
using ArosCore.Interfaces.Records.Resources;
using ArosCommon.Interfaces;
using ElneRa;
using ElneRa.Interfaces;
namespace ElneRa.ResourceStatement
{
    public interface IResourceStatementMaterial : IResourceStatementItem, IVmMaterial
    {
        bool IsLocked { get; set; }
    }
}
