// Tests of the macro command of 049_UndoRedoCore: one step made of several commands.
using System;
using System.Collections.Generic;
using UndoRedoCore;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Each test drives a macro from the outside and compares what it records in the order the
    /// calls happened.
    /// </summary>
    public class MacroUndoRedoCommandTests
    {
        /// <summary>
        /// LoggedCommand writes "redo " or "undo " plus its name into a log that several commands
        /// share, so the order of calls across a macro can be read back; it reports UpdateRecords
        /// and ignores any postprocessing action given to it.
        /// </summary>
        class LoggedCommand : IUndoRedoCommand
        {
            readonly string _name;
            readonly List<string> _log;
            public LoggedCommand(string name, List<string> log) { _name = name; _log = log; }
            public void Redo() { _log.Add("redo " + _name); }
            public void Undo() { _log.Add("undo " + _name); }
            public UndoRedoCommandType CommandType() { return UndoRedoCommandType.UpdateRecords; }
            public void RemoveAllActCommands() { }
            public void SetPostprocessingAction(Action postprocessingAction) { }
        }

        [Fact]
        public void RedoRunsInOrderUndoInReverseThenPostprocessing()
        {
            var log = new List<string>();
            var macro = new MacroUndoRedoCommand<IUndoRedoCommand>();
            macro.Add(new LoggedCommand("a", log));
            macro.Add(new LoggedCommand("b", log));
            macro.SetPostprocessingAction(() => log.Add("post"));

            macro.Redo();
            macro.Undo();

            // Redo runs a then b, and Undo runs b then a; the macro's own postprocessing runs once
            // after each whole pass, not after each command; the macro reports the type of its
            // commands.
            Assert.Equal(new[] { "redo a", "redo b", "post", "undo b", "undo a", "post" }, log);
            Assert.Equal(UndoRedoCommandType.UpdateRecords, macro.CommandType());
        }
    }
}
