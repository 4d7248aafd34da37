using System.Data.Common;

namespace UndoRedoCore
{
    /// <summary>
    /// Объект, к котороум можно добавлять команды (или обернутые команды)
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IUndoRedoCommandContainer<in T> where T : IUndoRedoCommand
    {
        /// <summary>
        /// Добавить команду
        /// </summary>
        /// <param name="undoRedoCommand">Команда</param>
        void Add(T undoRedoCommand);
    }
}
