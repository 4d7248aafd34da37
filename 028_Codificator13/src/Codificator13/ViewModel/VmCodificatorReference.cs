/*
 * View model for the codifier reference window, built on the shared interface-provider base, that
 * takes part in find and undo/redo as an MDI child control.
 */
using System.Windows;
using System.Windows.Controls;
using ArosCommon.DaAux.Aux;
using System.Windows.Forms;
using ZalviRix;
using xArosLib.Serialization;
using xArosLib.Wpf.Vm;
using System;
using System.Collections.Generic;
using Codificator13.Annotations;
using Codificator13.Services;
using Codificator13.ViewModel.Commands.Logic;
using FenroTro.DaData;
using xArosLib.Db;
using static CommonTypes.Environment.Enums;

namespace Codificator13.ViewModel
{
    public class VmCodificatorReference : CVM_InterfaceProvider_0, IVmCodificatorReference, IFind, IDisposable, IxCaltabexUndoRedoControl
    {
        /// <summary>
        /// Static, so all instances draw from one generator.
        /// </summary>
        static readonly Random rnd = new Random();
        private ISerializer m_Serializer = null;
        private IVM_Root data;

        /// <summary>
        /// The undo records of the form's changes, the latest on top.
        /// </summary>
        public Stack<object> UndoStack { get; } = new Stack<object>();

        /// <summary>
        /// The changes taken back, the latest on top; the form keeps every change's undo record.
        /// </summary>
        public Stack<object> RedoStack { get; } = new Stack<object>();

        public bool CanUndo => true;

        /// <summary>
        /// Tells the bindings of the undo and redo lists that they changed.
        /// </summary>
        public void FillUndoRedo()
        {
            OnPropertyChanged(nameof(UndoStack));
            OnPropertyChanged(nameof(RedoStack));
        }

        public AllItems AllItems => data?.AllItems;

        /// <summary>
        /// A transaction on the form's connection whose undo records come to the form.
        /// </summary>
        public DataSetTransaction BeginTransaction() => new DataSetTransaction(this);

        /// <summary>
        /// The connection to the codificator's tables; Init takes the one the connection manager
        /// gives for C_PATH_LIST when none is set.
        /// </summary>
        public IConnectionCover Cover { get; set; }

        public IConnection_Executing_Background Connection { get; set; }

        /// <summary>
        /// Builds the tree's root over the form's connection.
        /// </summary>
        public void Init()
        {
            if (Cover == null)
                Cover = ArosManager.Default.ConnectionManager.GetConnectionCover(Tables.C_PATH_LIST);
            if (Connection == null)
                Connection = new Connection_Executing_Background(Cover);
            UndoRedoID = rnd.Next();
            data = new CVM_Root(this);
        }

        public void AddUndo(object _undo)
        {
            UndoStack.Push(_undo);
        }

        /// <summary>
        /// Takes back the latest change.
        /// </summary>
        public void Undo()
        {
            if (UndoStack.Count > 0)
                (UndoStack.Pop() as DeleteCodificator)?.Undo(Cover);
        }

        /// <summary>
        /// Calls the base so that its disposal work still runs when this view model is disposed.
        /// </summary>
        protected override void OnDisposing()
        {
            base.OnDisposing();
            IsControlDisposed = true;
            Disposing?.Invoke(this, EventArgs.Empty);
            (data as IDisposable)?.Dispose();
        }
        private void find_start_position(Pair<Guid, string> startPosition) {}
        private void find_start_position(Guid codificator, Guid item) {}
        private void DO(Pair<Guid, string> startPosition) {}
        private void DO(Guid item) { }
        public IVM_Root Data { get { return data; } }
        /// <summary>
        /// Selects the loaded item whose id is the pair's first value.
        /// </summary>
        public void find_position([NotNull] Pair<Guid, object> pair)
        {
            IVM_SimpleItem item = data?.AllItems.GetById(pair.First);
            if (item != null)
                HierarchyHelper.SetSelectedItem(item);
        }
        /// <summary>
        /// Private setter, so only this class can assign the undo/redo identifier.
        /// </summary>
        public int UndoRedoID { get; private set; }
        public bool IsControlDisposed { get; private set; }
        public bool IsControlMDIChild { get { return true; } }

        public event UndoRedoControlDisposingEventHandler Disposing;
    }
}
