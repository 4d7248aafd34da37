/*
 * Contract for one reversible step: replay it, revert it, report its kind flags, and strip
 * act-type work from its undo side.
 */
using System;
using System.Data.Common;

namespace UndoRedoCore
{
    public interface IUndoRedoCommand
    {
        /// <summary>
        /// Redo
        /// </summary>
        void Redo();

        /// <summary>
        /// Undo
        /// </summary>
        void Undo();

        UndoRedoCommandType CommandType();

        /// <summary>
        /// Убрать из Undo все команды ForAct
        /// </summary>
        void RemoveAllActCommands();

        /// <summary>
        /// Действие после выполнения команды (Redo или Undo)
        /// </summary>
        void SetPostprocessingAction(Action postprocessingAction);
    }
}
