/*
 * A reference window that exposes its drag buffer, a settable insert-visibility flag and an
 * InsertByDragArray event.
 */
using System;
using ZalviRix;

namespace ElneRa
{
    public interface IInsertableReference
    {
        ICaltabexDragable DragBuffer { get; }
        event EventHandler InsertByDragArray;
        bool InsertVisible { get; set; }
    }
}
