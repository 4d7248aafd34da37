/*
 * Describes a statement material that carries a collection of IEstimateMaterial models in
 * GroupedModels.
 */
using System.Collections.Generic;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;
namespace ElneRa.ResourceStatement
{
    public interface IResourceStatementMaterialGroup : IResourceStatementMaterial
    {
        ICollection<IEstimateMaterial> GroupedModels { get; }
    }
}
