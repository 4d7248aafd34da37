// Stands in for the missing List_Table library: what a tree form calls on its host when the user
// opens an estimate (implemented by 048's tree forms and 003's backup view).
using System;

namespace List_Table.interfaces
{
    public interface Estimate_Call
    {
        void Open_Estimate(int mode, Guid Id, Guid currentParent, string nam, Table_Template im, string whatEstimate);

        void Open_Estimate(int mode, Guid Id, bool isTurbo, Guid currentParent, string nam, Table_Template im, string whatEstimate);
    }
}
