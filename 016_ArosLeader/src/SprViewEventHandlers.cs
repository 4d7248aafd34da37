/*
 * The events a reference list control (SprView2Control) raises for its owner to handle: exit,
 * edit, append, duplicate, refresh, undo and redo.
 */
using System;

namespace ArosLeader
{
    public delegate void ExitEventHandler(object sender, EventArgs e);

    public delegate void EditEventHandler(object sender, EventArgs e);

    public delegate void AppendEventHandler(object sender, EventArgs e);

    public delegate void DubleEventHandler(object sender, EventArgs e);

    public delegate void RefresEventHandler(object sender, EventArgs e);

    public delegate void UndoEventHandler(object sender, EventArgs e);

    public delegate void RedoEventHandler(object sender, EventArgs e);
}
