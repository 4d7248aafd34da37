/*
 * Describes modal editing panels of an estimate. An IModalEdit form knows its estimate view,
 * dialog, parent estimate Guid and act flag, and refreshes through Update. IModalEditEngine opens
 * such a form either to edit a record or to insert a new one under a parent before a given record.
 * In both cases it passes a fields array of kinds and a parameters array of values, paired by
 * index. ModalMode and ModalWhat name the mode and which part of an object or composite estimate
 * is edited.
 */
using System;
using System.Windows.Forms;
using EvtaVo.Rb;

namespace ZalviRix.CaltabexModal.Enums
{
    public enum ModalMode
    {
        /// <summary>
        /// Edit is the first member, so an unset ModalMode reads as Edit.
        /// </summary>
        Edit,
        Insert
    }
}
namespace ZalviRix.CaltabexModal.Interfaces
{
    /// <summary>
    /// Интерфейс для формы Modal
    /// </summary>
    public interface IModalEdit
    {
        /// <summary>
        /// метод для запуска обновления для каждой из модалок
        /// </summary>
        bool Update();
        /// <summary>
        /// Свойство для получения источника Данных
        /// </summary>
        IzCaltabexEstimateMirror EstimateMirror { get;}
        /// <summary>
        /// Свойство для получения ссылки на диалоговое окно формы
        /// </summary>
        System.Windows.Forms.Form Dialog { get;}
        /// <summary>
        /// Свойство для хранения Guid-а родительской смете
        /// </summary>
        Guid IDSmeta { get; set;}
        /// <summary>
        /// Свойство для дистинкции конкакретной модалки во множестве модалок
        /// </summary>
        bool isAct { get; set;}
    }

    /// <summary>
    /// Интерфейс для механизма вызова модальных панелей для разных случаев
    /// </summary>
    public interface IModalEditEngine
    {
        /// <summary>
        /// Вызов модальной панели редактирования
        /// </summary>
        /// <param name="idEstimate">id сметы</param>
        /// <param name="id">текущий id для поиска записи</param>
        /// <param name="form">ссылка на подключаемую модалку</param>
        /// <param name="fields">массив, содержащий TYPE_SYSTEM для каждой ячейки таблицы</param>
        /// <param name="parameters">массив, содержащий значения параметров для записи в эту ячейку</param>
        /// <param name="mirror">источник данных для обмена</param>
        /// <param name="isEstimateInsert">признак вставки сметы</param>
        void Edit(
            Guid idEstimate, 
            Guid id, 
            IModalEdit form, 
            object[] fields,
            object[] parameters,
            IzCaltabexEstimateMirror mirror,
            bool isEstimateInsert);

        /// <summary>
        /// Вызов модальной панели вставки новой строки
        /// </summary>
        /// <param name="idEstimate">id сметы</param>
        /// <param name="idParent">родительский id</param>
        /// <param name="id">новый id новой записи</param>
        /// <param name="idBefore">id записи, чтобы вставить новую перед ней</param>
        /// <param name="form">ссылка на подключаемую Modal-ку</param>
        /// <param name="fields">массив, содержащий TYPE_SYSTEM для каждой ячейки таблицы</param>
        /// <param name="parameters">массив, содержащий значения параметров для записи в эту ячейку</param>
        void Insert(
            Guid idEstimate,
            Guid idParent,
            Guid id,
            Guid idBefore,
            IModalEdit form,
            object[] fields,
            object[] parameters);

        /// <summary>
        /// Метод навешивания/снятия обработчика событий на изменение цены
        /// </summary>
        bool Change(int field);

        /// <summary>
        /// Метод обновления панели модалок
        /// </summary>
        void FillDialog();
    }

    /// <summary>
    /// What
    /// </summary>
    public enum ModalWhat
    {
        /// <summary>
        /// Values run from 0 to 10 in declaration order: ObjectLocalEdit is 4 and
        /// CompositeReturnEdit is 10. Reordering members changes these numbers.
        /// </summary>
        ObjectTitleEdit = 0,
        CompositeTitleEdit,

        ObjectSectionEdit,
        ComposeSectionEdit,

        ObjectLocalEdit,
        ObjectKoeffEdit,
        ObjectEndingEdit,

        CompositeLocalEdit,
        CompositeKoeffEdit,
        CompositeEndingEdit,
        CompositeReturnEdit
    }
}
