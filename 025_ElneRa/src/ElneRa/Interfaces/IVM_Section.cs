/*
 * Describes a section item with a settable expand state, its line items, its own Total and an
 * IsSubsection flag.
 */
using System.Collections.Generic;
namespace ElneRa.Interfaces
{
    public interface IVM_Section: IVM_Item0
    {
        bool IsExpanded { get; set; }

        IList<IVM_Item0> Lines { get; }

        IVM_Total Total { get; }

        bool IsSubsection { get; }
    }
}
