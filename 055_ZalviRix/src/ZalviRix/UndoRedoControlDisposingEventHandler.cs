/*
 * Handler of IxCaltabexUndoRedoControl.Disposing: the control that is being disposed and empty
 * event data.
 */
using System;

namespace ZalviRix
{
    public delegate void UndoRedoControlDisposingEventHandler(IxCaltabexUndoRedoControl sender, EventArgs e);
}
