// The event types of the undo/redo lists (missing from the first commit; UndoRedoCore).
using System;

namespace UndoRedoCore
{
    /// <summary>
    /// The history changed; count is the number of commands (negative: how many were dropped)
    /// </summary>
    public delegate void CommandListChangedEventHandler(int count);

    /// <summary>
    /// A command is about to run or has run; count is the number of commands in the history
    /// </summary>
    public delegate void ExecuteCommandEventHandler(int count);

    /// <summary>
    /// A command failed: the command, whether it was a redo, the failure and the attempt number
    /// </summary>
    public delegate void UndoRedoCommandExceptionEventHandler(IUndoRedoCommand command, bool isRedoCommand, AggregateException exception, int attemptsNumber);

    /// <summary>
    /// Every Undo or Redo command has run
    /// </summary>
    public delegate void AllCommandsExecutedEventHandler();
}
