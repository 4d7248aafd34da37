/*
 * Describes a disposable control tracked for undo/redo by its integer UndoRedoID. Disposing and
 * IsControlDisposed report its end, and IsControlMDIChild reports its window kind.
 */
using System;

namespace ZalviRix
{
    /// <summary>
    /// Элемент управления, участвующий в операциях отмены/повтора
    /// </summary>
    public interface IxCaltabexUndoRedoControl : IDisposable
    {
        int UndoRedoID { get; }

        bool IsControlDisposed { get; }

        bool IsControlMDIChild { get; }

        event UndoRedoControlDisposingEventHandler Disposing;
    }
}
