/*
 * Defines the command-kind flags and two macro commands, one holding database commands and one
 * holding wrapped commands. Both hand Redo, Undo, kind reporting and act-removal straight to the
 * generic macro base. The database-list and container setters take their argument without keeping
 * it, so a macro holds no reference to a list or transaction. NoInlining keeps each of these
 * methods as its own stack frame, so traces name the macro type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Data.Common;

namespace UndoRedoCore
{
    /// <summary>
    /// Состояние приложения 
    /// </summary>
    internal enum SafeUndoRedoState : byte
    {
        /// <summary>
        /// Можно сделать Redo
        /// </summary>
        IsCanRedo,
        
        /// <summary>
        /// Можно сделать Undo
        /// </summary>
        IsCanUndo
    }

    /// <summary>
    ///     Тип выполняемой команды
    /// </summary>
    [Flags]
    public enum UndoRedoCommandType : byte
    {
        /// <summary>
        /// Values are bit flags: ForAll is 3, ForEstimate | ForAct, and ViewWasChanged is a
        /// separate bit, so ForAct | ViewWasChanged gives 6; test with bitwise AND, since
        /// HasFlag(None) is true for every value.
        /// </summary>
        None = 0,
        /// <summary>
        /// Предварительная
        /// </summary>
        ForEstimate = 1,
        
        /// <summary>
        /// Выполняемая
        /// </summary>
        ForAct = 2,
        
        /// <summary>
        /// Все
        /// </summary>
        ForAll = 3,
        
        /// <summary>
        /// Изменено отображение
        /// </summary>
        ViewWasChanged = 4
    }

    /// <summary>
    /// Макро команда
    /// </summary>
    /// <typeparam name="T">Тип команда транзакции</typeparam>
    public class MacroDatabaseUndoRedoCommand<T> : MacroUndoRedoCommand<IUndoRedoDatabaseCommand<T>>, IUndoRedoDatabaseCommand<T>
        where T : DbTransaction
    {
        /// <summary>
        /// Установить список команд, которые выполняют взаимодействие с базой(транзакции)
        /// </summary>
        /// <param name="databaseCommandList">Список транзакций</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDatabaseCommandList(IUndoRedoDatabaseCommandList<T> databaseCommandList)
        {
        }
    }

    /// <summary>
    /// Макро обернутая команда 
    /// </summary>
    /// <typeparam name="T">Тип команда транзакции</typeparam>
    public class MacroUndoRedoWrapperCommand<T> : MacroUndoRedoCommand<IUndoRedoWrapperCommand<T>>, IUndoRedoWrapperCommand<T>
        where T : DbTransaction
    {
        /// <summary>
        /// Установить список команд, которые выполняют взаимодействие с базой(транзакции)
        /// </summary>
        /// <param name="databaseCommandList">Список транзакций</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDatabaseCommandList(IUndoRedoDatabaseCommandList<T> databaseCommandList)
        {
        }

        #region work with commands and commandsList
        /// <summary>
        /// Установить контейнер через его тип
        /// </summary>
        /// <param name="commandListContainer">Владелец</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCommandListContainer(IUndoRedoCommandList<IUndoRedoDatabaseCommand<T>> commandListContainer)
        {
        }


        /// <summary>
        /// Получить команду
        /// </summary>
        /// <param name="modelCommand">команда</param>
        /// <param name="databaseCommand">обернутая команда</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetCommands(out IUndoRedoCommand modelCommand, out IUndoRedoDatabaseCommand<T> databaseCommand)
        {
            //only for avoid compilation cs0177 
            modelCommand = default(IUndoRedoCommand);
            // Both outputs come back null, so callers of a macro must check each before use.
            databaseCommand = default(IUndoRedoDatabaseCommand<T>);
        }

        /// <summary>
        /// Only this class can assign the name; callers can just read it.
        /// </summary>
        public string CommandName { get; private set; }

        #endregion


        // ReSharper disable once RedundantOverridenMember
        /// <summary>
        /// Redo
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Redo()
        {
            // The override adds nothing but a separate, non-inlined frame for this type; behaviour
            // is the base Redo.
            base.Redo();
        }

        // ReSharper disable once RedundantOverridenMember
        /// <summary>
        /// Undo
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Undo()
        {
            // Same as Redo: reverts through the base with no extra work here.
            base.Undo();
        }

        /// <summary>
        /// Reports the base class's kind flags for the macro unchanged, so callers can test ForAct
        /// or ForEstimate on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override UndoRedoCommandType CommandType()
        {
            return base.CommandType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RemoveAllActCommands()
        {
            // Passes act-command removal to the base with no change.
            base.RemoveAllActCommands();
        }
    }
}
