/*
 * Describes a price main line with AvgWorker and AvgMachinist job resources and lists of Wokers,
 * Machines and Materials.
 */
using System.Collections.Generic;
namespace ElneRa.Interfaces
{
    public interface IVmPrice : IVmMainLine
    {
        IVmJobResource AvgWorker { get; }

        IVmJobResource AvgMachinist { get; }

        IList<IVmJobResource> Wokers { get; }

        IList<IVmMachine> Machines { get; }

        IList<IVmMaterial> Materials { get; }
    }
}
