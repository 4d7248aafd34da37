// Stands in for the missing TreeDataGridCommon library: the layer row members that the cell
// templates of 042 bind to by name.
using System.Windows.Input;
using System.Windows.Media;

namespace TreeDataGridCommon.Columns
{
    public interface IVM_Layer
    {
        ICommand LayerMinusCmd { get; }
        ICommand LayerPlusCmd { get; }
        ICommand LayerDeleteCmd { get; }
        ICommand LayerImageCmd { get; }
        ImageSource LayerMinusCmdIcon { get; }
        ImageSource LayerPlusCmdIcon { get; }
        ImageSource LayerDeleteCmdIcon { get; }
        string LayerMinusPlusCmdTooltip { get; }
        string LayerDeleteCmdTooltip { get; }
        ImageSource Image { get; }
        string LayerNullOrEmptyResteType { get; }
        ImageSource LayerNullOrEmptyResteIcon { get; }
    }
}
