/*
 * Describes a main material resource whose Materials list holds further IVmMaterial items.
 */
using System.Collections.Generic;
namespace ElneRa.Interfaces
{
    public interface IVmMaterial : ICvmMainResource
    {
        IList<IVmMaterial> Materials { get; }
    }
}
