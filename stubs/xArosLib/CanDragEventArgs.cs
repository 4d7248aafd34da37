// Stands in for the missing xArosLib library: asks whether a drag may start from an item.
using System;

namespace xArosLib.Wpf.DragDrop
{
    public class CanDragEventArgs : EventArgs
    {
        public object Item { get; set; }

        public bool CanDrag { get; set; }
    }
}
