/*
 * Describes a statement material that carries a collection of IEstimateMaterial models in
 * GroupedModels.
 */
using System.Collections.Generic;
using CaltabexCore.Interfaces.Records;
using CaltabexCore.Interfaces.Records.Resources;
namespace ElneRa.ResourceStatement
{
    public interface IResourceStatementMaterialGroup : IResourceStatementMaterial
    {
        ICollection<IEstimateMaterial> GroupedModels { get; }
    }
}
