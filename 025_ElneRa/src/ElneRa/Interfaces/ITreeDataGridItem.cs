/*
 * Row contract for a tree data grid. It covers background and foreground brushes, font and
 * selected-cell styling, visibility and selection state, tree depth through Level, a Parent group
 * and a command to expand or collapse all children.
 */
using System.Windows.Input;
using System.Windows.Media;
namespace ElneRa.Interfaces
{
    public interface ITreeDataGridItem
    {
        Brush DG_RowBackgroundBrush { get; }

        string DG_RowFontFamily { get; }

        Brush DG_RowForegroundBrush { get; }

        bool DG_Visible { get; }

        bool DG_IsSelectedRow { get; set; }

        int Level { get; }

        bool HaveItems { get; }

        ICommand ExpandCollapseAllItemsCommand { get; }

        ITreeDataGridGroup Parent { get; }

        Brush DG_SelectedCellBackgroundBrush { get; }

        Brush DG_SelectedCellForegroundBrush { get; }
    }
}
