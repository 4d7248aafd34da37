/*
 * Drag-and-drop hooks for a tree grid: CanDrop returns a DragType for the WPF drag event, and Drop
 * handles it.
 */
using ArosCommon;
using ElneRa.Interfaces;
using System.Windows;
using ArosCommon.Interfaces;

namespace ElneRa
{
    public interface ITreeDataGridDragableDataContext
    {
        object GetDragBuffer { get; }
        DragType CanDrop(DragEventArgs e);
        void Drop(DragEventArgs e);
    }
}
