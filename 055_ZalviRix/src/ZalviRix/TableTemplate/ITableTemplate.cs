/*
 * Describes a selection table form. It tracks a settable current parent Guid and an optional
 * current row, reloads, saves, creates items and searches, and runs copy, paste, undo and redo on
 * its main table. Because it extends the find-parent contract, a search can read its root and
 * trigger the Guid change event, and frfr_Go_Event receives the search result. Folder events for
 * delete, edit, double click and create, plus row change and refresh events, let the hosting form
 * react.
 */
namespace ZalviRix.TableTemplate
{
    using System;
    using ZalviRix.Find;
    using ZalviRix.TableTemplateForm;

    /// <summary>
    /// Интерфейс формы выбора
    /// </summary>
    public interface ITableTemplate : ICurrentParentInformationForFind
    {
        /// <summary>
        /// Перезагрузить данные
        /// </summary>
        void Pre_Refresh();

        void ClearListMark();


        Guid CurrentParent { get; set; }

        /// <summary>
        /// May be null, so check HasValue before reading Value.
        /// </summary>
        Nullable<Guid> CurrentRow { get; }

        // Copy/Paste
        ///////////////////////////////////////////////////////////////////////////////////
        // операции с основной таблицей
        /////////////////////////////////////////////////////////////////////////////////// 
        void Copy();
        void Paste();
        /// <summary>
        /// Undo and Redo take no control argument, unlike the undo/redo manager calls, so the table
        /// works on its own history.
        /// </summary>
        void Undo();
        void Redo();


        ///////////////////////////////////////////////////////////////////////////////////
        // операции с основной таблицей
        /////////////////////////////////////////////////////////////////////////////////// 

        void pre_CreateItem();

        void PRE_Save();

        void Load();

        void Find();

        #region Public event-ы

        /// <summary>
        /// Событие запроса на удаление папки
        /// </summary>
        event Table_Deleting_Folder_EventHandler Deleting_Folder_Event;

        /// <summary>
        /// Событие перехода на новую запись в таблице, которое можно будет подсоединить через делегат из формы T
        /// </summary>
        event Table_Current_Cell_Change_EventHandler Current_Cell_change_Event;

        /// <summary>
        /// Событие нажатия Refresh ( т.е Обновить ), которое можно будет подсоединить через делегат из формы T
        /// </summary>
        event Table_Refresh_EventHandler Refresh_Event;

        /// <summary>
        /// Событие внесения изменений в Папку, которое можно будет подсоединить через делегат из формы T
        /// </summary>
        event Table_Editing_Folder_EventHandler Editing_Folder_Event;

        /// <summary>
        /// Событие двойного нажатия на надпись Папки, которое можно будет подсоединить через делегат из формы T
        /// </summary>
        event Table_Double_Folder_EventHandler Double_Folder_Event;

        /// <summary>
        /// Событие создания новой Папки, которое можно будет подсоединить через делегат из формы T
        /// </summary>
        event Table_Creating_Folder_EventHandler Creating_Folder_Event;


        #endregion

        /// <summary>
        /// Has the (sender, e) handler shape, so a find form can subscribe it directly and pass a
        /// FindGoEventArgs.
        /// </summary>
        void frfr_Go_Event(object sender, FindGoEventArgs e);
    }
}
