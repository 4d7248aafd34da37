/*
 * Base for edit operations on a complexity element. The constructor keeps the undo/redo form, the
 * view model and a read-only flag that only the constructor can set. Subclasses implement Edit:
 * UpdateService saves its view model, while EditOne, EditItem and EditHeader are declared here as
 * further subclasses. Update runs GetCurrentErrors on the instance, and cnnReg_Get2 hands
 * subclasses a registry connection.
 */
using System;
using System.Runtime.CompilerServices;
using ArosCommon;
using ZalviRix;
using Codificator13.ViewModel.Commands.Logic.Windows;
using FenroTro.DaData;
using LanlaVioCaltabexZero;

namespace Codificator13.ViewModel.Commands.Logic
{
    internal abstract partial class EditCodificator
    {
        protected IxCaltabexUndoRedoControl form;
        protected IVM_ComplexityElement vm;
        protected Guid                  id;
        public bool                     IsReadOnly { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected EditCodificator(IxCaltabexUndoRedoControl _form, IVM_ComplexityElement _vm, bool isReadOnly)
        {
            IsReadOnly = isReadOnly;
            vm         = _vm;
            form       = _form;
        }

        /// <summary>
        /// Passes the whole instance to GetCurrentErrors, so its form, vm and id are all in reach
        /// of the check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void Update() { GetCurrentErrors(this); }

        public abstract void Edit();

        /// <summary>
        /// Creates a new CoverCALTABEXReg on every call and opens it only when _needOpen is true.
        /// The caller holds the only reference to the returned connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected EvtaVo.Data.ICaltabexConnection cnnReg_Get2(bool _needOpen)
        {
            EvtaVo.Data.ICaltabexConnection _c = new GarreLia.Common.Connections.CALTABEXReg.CoverCALTABEXReg();

            if (_needOpen)
                _c.Open();

            return _c;
        }
    }

    internal partial class UpdateService : EditCodificator
    {
        /// <summary>
        /// Edit saves the view model given at construction through Save.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Edit() { Save(vm); }
    }

    internal partial class EditOne : EditCodificator
    {
    }

    internal partial class EditItem : EditCodificator
    {
    }

    internal partial class EditHeader : EditCodificator
    {
    }
}
