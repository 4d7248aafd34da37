/*
 * What a hosted common-reference control tells its view model about its toolbar: which buttons
 * are shown and which are enabled.
 */
using System.Windows;

namespace ArosLeader.ViewModel
{
    public interface CommonCommandInterface
    {
        Visibility AddItemVisible { get; }
        Visibility AddGroupVisible { get; }
        Visibility EditVisible { get; }
        Visibility DeleteVisible { get; }
        Visibility DoubleVisible { get; }
        bool AddItemEnabled { get; }
        bool AddGroupEnabled { get; }
        bool ClipBoardEnabled { get; }
        bool EditEnabled { get; }
        bool DeleteEnabled { get; }
        bool DoubleEnabled { get; }
        bool HideShowTreeEnabled { get; }
        Visibility HideShowTreeVisible { get; }
        Visibility CopyVisible { get; }
        Visibility PasteVisible { get; }
        Visibility MarkVisible { get; }
        Visibility ExportVisible { get; }
        Visibility ImportVisible { get; }
        bool RedoEnabled { get; }
        bool UndoEnabled { get; }
        Visibility RedoVisible { get; }
        Visibility UndoVisible { get; }
        Visibility ShortNameVisible { get; }
        Visibility MultiLineShortNameVisible { get; }
        bool CopyEnabled { get; }
        bool PasteEnabled { get; }
        bool ExportEnabled { get; }
        bool ImportEnabled { get; }
        bool MarcOneEnabled { get; }
        bool MarkAllEnabled { get; }
        bool UnMarkAllEnabled { get; }
        Visibility ShoppingVisible { get; }
    }
}
