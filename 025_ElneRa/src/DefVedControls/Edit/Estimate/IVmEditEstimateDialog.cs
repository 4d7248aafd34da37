/*
 * Contract for an OK/Cancel estimate edit dialog. SetValues fills the editable fields, and the
 * read-only members report what the edit changed, so the caller can choose to recalculate, update
 * the database and handle records.
 */
using System.Collections.Generic;
using CaltabexCommonWpf.BaseViewModel;
using MellaTix.UndoRedo;

namespace DefVedControls.Edit.Estimate
{
    public interface IVmEditEstimateDialog : IVmOkCancelDialog
    {
        #region Заполнение редактируемых полей значениями
        /// <summary>
        /// Заполняет значения в редактируемых полях.
        /// </summary>
        void SetValues();
        #endregion
        /// <summary>
        /// Признак, что были изменения, влияющие на пересчет.
        /// </summary>
        bool NeedRecalc { get; }

        /// <summary>
        /// Признак, что были изменения, влияющие на обновление сметы в БД.
        /// </summary>
        bool NeedUpdate { get; }

        /// <summary>
        /// Added and deleted records are OperationInfo from the undo-redo namespace.
        /// </summary>
        IEnumerable<OperationInfo> DeletedRecords { get; }

        IEnumerable<OperationInfo> AddedRecords { get; }

        bool IsSuaSourcebookChanged { get; }
    }
}
