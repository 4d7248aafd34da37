// Stands in for the missing xArosLib library: a grid helper that names its columns.
using System.Windows.Controls;

namespace xArosLib.Wpf.DataGrid
{
    public interface IKnowColumnNames
    {
        string GetName(DataGridColumn column);
    }
}
