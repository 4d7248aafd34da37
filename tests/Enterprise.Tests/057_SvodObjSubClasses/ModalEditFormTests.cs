// Tests for 057_SvodObjSubClasses: a dialog data holder keeps the dialog, the ids and the estimate
// mirror it is made with, and reads the mirror back under both names.
using System;
using System.Data;
using System.Windows.Forms;
using Svod_Obj_SubClasses;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using ZalviRix.CaltabexModal.Interfaces;
using Xunit;

namespace Enterprise.Tests
{
    public class ModalEditFormTests
    {
        class Mirror : IzCaltabexEstimateMirror
        {
            public Guid ViewId { get; set; }
            public Form GetForm() => null;
            public Control GetControl() => null;
            public void OnChangeUndoRedo() { }
            public void EstimateBeginUpdate() { }
            public void EstimateEndUpdate() { }
            public void OnDataRowObjectChanged(DataRow row, object record) { }
            public event EventHandler EstimateClosed;
            public void CloseEstimate() { }
            public bool SecundomerStarted => false;
            public int UndoRedoID => 0;
            public bool IsControlDisposed => false;
            public bool IsControlMDIChild => false;
            public event UndoRedoControlDisposingEventHandler Disposing;
            public void Dispose() { }
        }

        [Fact]
        public void HolderKeepsDialogIdsAndMirror()
        {
            var dialog = new Form();
            var mirror = new Mirror();
            Guid idSmeta = Guid.NewGuid(), id = Guid.NewGuid();
            var holder = new EditObjectClass(dialog, idSmeta, Guid.NewGuid(), id, ModalMode.Edit, ModalWhat.ObjectTitleEdit, mirror);

            Assert.Same(dialog, holder.Dialog);
            Assert.Equal(idSmeta, holder.IDSmeta);
            Assert.Equal(id, holder.Id);
            Assert.Same(mirror, holder.EstimateMirror);
            Assert.Same(mirror, holder.TryGetEstimateMirror);
            Assert.Same(mirror, ((IModalEdit)holder).EstimateMirror);
        }
    }
}
