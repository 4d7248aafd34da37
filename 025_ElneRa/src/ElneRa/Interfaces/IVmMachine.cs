/*
 * Describes a main machine resource whose Machines list holds further IVmMachine items, so the
 * list can nest.
 */
using System.Collections.Generic;
namespace ElneRa.Interfaces
{
    public interface IVmMachine: ICvmMainResource
    {
        IList<IVmMachine> Machines { get; }
    }
}
