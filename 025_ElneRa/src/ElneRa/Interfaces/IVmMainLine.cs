/*
 * Describes a main line that carries lists of indexes and charges, plus three ending lists named
 * Nr, Sp and RiseInWinter.
 */
using System.Collections.Generic;
namespace ElneRa.Interfaces
{
    public interface IVmMainLine : IVM_Item0
    {
        IList<IVM_Index> Indexes { get; }
        IList<IVM_Charge> Charges { get; }
        IList<IVM_Ending> Nr { get; }
        IList<IVM_Ending> Sp { get; }
        IList<IVM_Ending> RiseInWinter { get; }
    }
}
