// The other half of the edit operations: EditOne, EditItem and EditHeader show a group's or an
// item's name, full name and code in the dialog, and UpdateService writes them to its row of c_path_list.
using System;
using System.Collections.Generic;
using FenroTro.DaData;
using Codificator13.Services;
using Codificator13.ViewModel.Commands.Logic.Windows;
using ZalviRix;

namespace Codificator13.ViewModel.Commands.Logic
{
    internal abstract partial class EditCodificator
    {
        /// <summary>
        /// A read-only codificator takes no changes.
        /// </summary>
        private static void GetCurrentErrors(EditCodificator _edit)
        {
            if (_edit.IsReadOnly)
                throw new InvalidOperationException("Кодификатор открыт только для чтения.");
        }

        /// <summary>
        /// Shows the group or item in the dialog and writes it when the dialog is confirmed.
        /// </summary>
        protected void EditInDialog()
        {
            if (vm == null || new AddGroupWindow(vm).ShowDialog() != true)
                return;
            UpdateService update = new UpdateService(form, vm, IsReadOnly);
            update.Update();
            update.Edit();
        }
    }

    internal partial class UpdateService
    {
        public UpdateService(IxCaltabexUndoRedoControl _form, IVM_ComplexityElement _vm, bool isReadOnly) : base(_form, _vm, isReadOnly) { }

        /// <summary>
        /// Writes the element's code, name and full name to its row, then reloads the groups that
        /// show it.
        /// </summary>
        private void Save(IVM_ComplexityElement _vm)
        {
            ((IVmCodificatorReference)form).Cover.NonQuery("update c_path_list set code = @code, name = @name, fullname = @fullname where id = @id",
                new Dictionary<string, object> { { "code", _vm.Code }, { "name", _vm.Name }, { "fullname", _vm.FullName }, { "id", _vm.ID } });
            DataManager.UpdateRec(_vm.ID);
            ArosManager.Default.NotifyManager.CodificatorTree.InvalidateOnChanged();
        }
    }

    internal partial class EditOne
    {
        public EditOne(IxCaltabexUndoRedoControl _form, IVM_SimpleItem _item) : base(_form, _item as IVM_ComplexityElement, false) { }

        public override void Edit() { EditInDialog(); }
    }

    internal partial class EditItem
    {
        public EditItem(IxCaltabexUndoRedoControl _form, IVM_ComplexityElement _vm) : base(_form, _vm, false) { }

        public override void Edit() { EditInDialog(); }
    }

    internal partial class EditHeader
    {
        public EditHeader(IxCaltabexUndoRedoControl _form, IVM_ComplexityElement _vm) : base(_form, _vm, false) { }

        public override void Edit() { EditInDialog(); }
    }
}
