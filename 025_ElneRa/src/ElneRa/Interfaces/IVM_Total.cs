/*
 * Describes a total row that lists its indexes, charges and endings and exposes the last
 * ITotalInfo it holds.
 */
using System.Collections.Generic;
namespace ElneRa.Interfaces
{
    public interface IVM_Total: IVM_Item0
    {
        IList<IVM_Index> Indexes { get; }

        IList<IVM_Charge> Charges { get; }

        IList<IVM_Ending> Endings { get; }

        ITotalInfo LastTotalInfo { get; }
    }
}
