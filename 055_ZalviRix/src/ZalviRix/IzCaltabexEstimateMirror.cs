/*
 * Describes an estimate view that takes part in undo/redo. It exposes its Form and Control,
 * brackets bulk changes with EstimateBeginUpdate and EstimateEndUpdate, takes row-to-object
 * changes, and signals closing through EstimateClosed.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZalviRix
{
    /// <summary>
    /// Отображение сметы
    /// </summary>
    public interface IzCaltabexEstimateMirror : IxCaltabexUndoRedoControl
    {
        Guid ViewId { get; set; }

        Form GetForm();

        Control GetControl();

        void OnChangeUndoRedo();

        void EstimateBeginUpdate();

        void EstimateEndUpdate();

        void OnDataRowObjectChanged(DataRow row, object record);

        event EventHandler EstimateClosed;

        void CloseEstimate();

        bool SecundomerStarted { get; }
    }
}
