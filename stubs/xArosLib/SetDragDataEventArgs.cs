// Stands in for the missing xArosLib library: collects the data a started drag carries.
using System;

namespace xArosLib.Wpf.DragDrop
{
    public class SetDragDataEventArgs : EventArgs
    {
        public object Item { get; set; }

        public object Data { get; set; }
    }
}
