using System.Data.Common;

namespace UndoRedoCore
{
    /// <summary>
    /// Команда не может ссылаться на удаленный объект
    /// объекты сами проверяют этот факт и не текут, когда убивать базу не могут
    /// </summary>
    public interface IUndoRedoCommandList<in T> : IUndoRedoCommandContainer<T>
        where T : IUndoRedoCommand
    {
        #region commands

        /// <summary>
        /// Очистить список непроверенных команд
        /// </summary>
        void ClearUnconfirmed();

        /// <summary>
        /// можно ли сделать Redo
        /// </summary>
        /// <returns>Результат</returns>
        bool CanRedo();
        /// <summary>
        /// можно ли сделать undo
        /// </summary>
        /// <returns>Результат</returns>
        bool CanUndo();

        /// <summary>
        /// Сделать Redo
        /// </summary>
        /// <returns>Результат (удалось ли выполнить)</returns>
        bool Redo();
        /// <summary>
        /// Сделать Undo
        /// </summary>
        /// <returns>Результат</returns>
        bool Undo();

        /// <summary>
        /// Добавить (объединить команду с undo) и выполнить
        /// </summary>
        /// <param name="undoRedoCommand">Команда</param>
        /// <returns>Результат</returns>
        bool AddWithRedo(T undoRedoCommand);

        /// <summary>
        /// Добавить команду (объединить с undo)
        /// </summary>
        /// <param name="undoRedoCommand">задача</param>
        /// <param name="clear">Очистить список непроверенных команд</param>
        void Add(T undoRedoCommand, bool clear);
        
        /// <summary>
        /// Убрать из Undo все команды ForAct
        /// </summary>
        void RemoveAllActCommands();
        #endregion

        #region Events
        /// <summary>
        /// Событие, на каждую добавленную задачу
        /// </summary>
        event CommandListChangedEventHandler CommandAddedEvent;

        /// <summary>
        /// Событие - перед тем как список изменится
        /// </summary>
        event CommandListChangedEventHandler BeforeCommandListChangedEvent;
        /// <summary>
        /// Событие - после того, как список был изменен
        /// </summary>
        event CommandListChangedEventHandler AfterCommandListChangedEvent;
        /// <summary>
        /// Событие - перед выполнением команды
        /// </summary>
        event ExecuteCommandEventHandler BeforeCommandExecutedEvent;
        /// <summary>
        /// Событие - после выполнения команды
        /// </summary>
        event ExecuteCommandEventHandler AfterCommandExecutedEvent;

        /// <summary>
        /// Событие - выполнены все команды Undo или Redo - сработало
        /// </summary>
        event AllCommandsExecutedEventHandler AllCommandsExecutedEvent;
        #endregion

    }
}
