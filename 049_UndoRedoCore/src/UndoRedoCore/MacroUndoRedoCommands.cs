/*
 * Defines the command kind and two macro commands, one holding database commands and one
 * holding wrapped commands. Both hand Redo, Undo, kind reporting and act-removal straight to the
 * generic macro base. The database-list and container setters hand their argument to every command
 * of the macro, so each works in the list's transaction. A macro of wrapped commands gives, as its
 * pair, a macro of their model commands and a macro of their database commands, under the name it
 * was made with. NoInlining keeps each of these methods as its own stack frame, so traces name the
 * macro type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    /// <remarks>
    /// One design for the whole solution: a class, as the database commands use it. A kind is named
    /// by the ids of its redo and undo sides, and kinds with the same pair are equal. It carries the
    /// data of the last change of its kind: SendData sets what Redo hands on, SetUndoRedoDataRaw what
    /// Undo hands on, and both hand it to the subscribers of Executed.
    /// </remarks>
    public class UndoRedoCommandType
    {
        /// <summary>
        /// Команда без своего типа
        /// </summary>
        public static readonly UndoRedoCommandType Null = new UndoRedoCommandType(Guid.Empty, Guid.Empty);

        /// <summary>
        /// Изменение записей
        /// </summary>
        public static readonly UndoRedoCommandType UpdateRecords = new UndoRedoCommandType(new Guid("c7ac8156-b754-44db-9474-ac79681e755a"), new Guid("d66ba00d-c796-4932-8543-2b4742df1746"));

        /// <summary>
        /// Замена записей
        /// </summary>
        public static readonly UndoRedoCommandType ReplaceRecords = new UndoRedoCommandType(new Guid("f89156fe-5cf9-4101-8d02-fabe099bceb7"), new Guid("a8991a51-c14d-4dfa-9437-e232eab71268"));

        private readonly Guid _redoId;
        private readonly Guid _undoId;
        private IDictionary<string, object> _redoData;
        private IDictionary<string, object> _undoData;

        public UndoRedoCommandType(Guid redoId, Guid undoId)
        {
            _redoId = redoId;
            _undoId = undoId;
        }

        /// <summary>
        /// Raised by Redo (true) and Undo (false) of every kind, with the data handed to it.
        /// </summary>
        public static event Action<UndoRedoCommandType, bool, IDictionary<string, object>> Executed;

        public void Redo()
        {
            Executed?.Invoke(this, true, _redoData);
        }

        public void Undo()
        {
            Executed?.Invoke(this, false, _undoData);
        }

        public void SendData(IDictionary<string, object> redoData)
        {
            _redoData = redoData;
        }

        public void SetUndoRedoDataRaw(IDictionary<string, object> undoData)
        {
            _undoData = undoData;
        }

        /// <summary>
        /// The raw data of a change: the records it touched.
        /// </summary>
        public Dictionary<string, object> GetUndoRedoDataRaw<TRecord>(IEnumerable<TRecord> records)
        {
            return new Dictionary<string, object> { { "Records", records.Cast<object>().ToList() } };
        }

        public override bool Equals(object obj)
        {
            var other = obj as UndoRedoCommandType;
            return other != null && other._redoId == _redoId && other._undoId == _undoId;
        }

        public override int GetHashCode()
        {
            return _redoId.GetHashCode() ^ _undoId.GetHashCode();
        }

        public static bool operator ==(UndoRedoCommandType left, UndoRedoCommandType right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(UndoRedoCommandType left, UndoRedoCommandType right)
        {
            return !Equals(left, right);
        }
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
            foreach (var command in Commands)
                command.SetDatabaseCommandList(databaseCommandList);
        }

        /// <summary>
        /// Установить контейнер через его тип
        /// </summary>
        /// <param name="commandListContainer">Владелец</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCommandListContainer(IUndoRedoCommandList<IUndoRedoDatabaseCommand<T>> commandListContainer)
        {
            foreach (var command in Commands)
                command.SetCommandListContainer(commandListContainer);
        }
    }

    /// <summary>
    /// Макро обернутая команда 
    /// </summary>
    /// <typeparam name="T">Тип команда транзакции</typeparam>
    public class MacroUndoRedoWrapperCommand<T> : MacroUndoRedoCommand<IUndoRedoWrapperCommand<T>>, IUndoRedoWrapperCommand<T>
        where T : DbTransaction
    {
        /// <param name="commandName">Имя макро команды</param>
        public MacroUndoRedoWrapperCommand(string commandName)
        {
            CommandName = commandName;
        }

        /// <summary>
        /// Установить список команд, которые выполняют взаимодействие с базой(транзакции)
        /// </summary>
        /// <param name="databaseCommandList">Список транзакций</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDatabaseCommandList(IUndoRedoDatabaseCommandList<T> databaseCommandList)
        {
            foreach (var command in Commands)
                command.SetDatabaseCommandList(databaseCommandList);
        }

        #region work with commands and commandsList
        /// <summary>
        /// Установить контейнер через его тип
        /// </summary>
        /// <param name="commandListContainer">Владелец</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCommandListContainer(IUndoRedoCommandList<IUndoRedoDatabaseCommand<T>> commandListContainer)
        {
            foreach (var command in Commands)
                command.SetCommandListContainer(commandListContainer);
        }


        /// <summary>
        /// Получить команду
        /// </summary>
        /// <param name="modelCommand">команда</param>
        /// <param name="databaseCommand">обернутая команда</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetCommands(out IUndoRedoCommand modelCommand, out IUndoRedoDatabaseCommand<T> databaseCommand)
        {
            // The pair of each wrapped command, in the order they were added.
            var modelMacro = new MacroUndoRedoCommand<IUndoRedoCommand>();
            var databaseMacro = new MacroDatabaseUndoRedoCommand<T>();
            foreach (var command in Commands)
            {
                command.GetCommands(out var model, out var database);
                modelMacro.Add(model);
                databaseMacro.Add(database);
            }
            modelCommand = modelMacro;
            databaseCommand = databaseMacro;
        }

        /// <summary>
        /// Set by the constructor; callers can just read it.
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
        /// Reports the base class's kind for the macro unchanged.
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
