/*
 * The view an estimate screen sits in: its window, its own view, the estimate tree beside it (shown
 * or not), the estimate's formula name; selecting it brings it forward.
 */
using System.Windows;

namespace ArosLeader.ViewModel
{
    public interface IArosParentView
    {
        Window ArosWindow { get; }
        object ArosView { get; }
        Visibility TreeViewVisible { get; set; }
        string LocalFormula { get; }

        void SelectView();
    }
}
