/*
 * Extends the estimate view with one entry point. It pushes a user edit into a given object: a
 * column change, a record copy or an NppChange, with its values as an object array.
 */
namespace ZalviRix
{
    /// <summary>
    /// Операции пользовательского редактирования
    /// </summary>
    public enum zUserEditEnum
    {
        ColumnChanged = 0,
        CopyRecord = 1,
        NppChange = 2
    }

    public interface IzOceDetailMirror : IzCaltabexEstimateMirror
    {
        void DataColumnChanges_To_H_Object(zUserEditEnum operation, object dimaHObject, object[] data);
    }
}
