/*
 * View model for the codifier reference window, built on the shared interface-provider base, that
 * takes part in find and undo/redo as an MDI child control.
 */
using System.Windows;
using xArosLib.Misc.Clone;
using DaNetAros;
using System.Windows.Controls;
using ArosCommon.DaAux.Aux;
using xZalviRix;
using System.Windows.Forms;
using ElneBex;
using ZalviRix;
using xArosLib.Serialization;
using xArosLib.Wpf.Env;
using xArosLib.Wpf.Vm;
using System;
using Codificator13.Annotations;
using ArosCommon.ViewModels.Aros;
using ArosCommon.ViewModels;

namespace Codificator13.ViewModel
{
    public class VmCodificatorReference : CVM_InterfaceProvider_0, IVmCodificatorReference, IFind, IDisposable, IxCaltabexUndoRedoControl
    {
        /// <summary>
        /// Static, so all instances draw from one generator.
        /// </summary>
        static readonly Random rnd = new Random();
        private ISerializer m_Serializer = null;

        public void Init()
        {
        }

        /// <summary>
        /// Calls the base so that its disposal work still runs when this view model is disposed.
        /// </summary>
        protected override void OnDisposing()
        {
            base.OnDisposing();
        }
        private void find_start_position(Pair<Guid, string> startPosition) {}
        private void find_start_position(Guid codificator, Guid item) {}
        private void DO(Pair<Guid, string> startPosition) {}
        private void DO(Guid item) { }
        public IVM_Root Data { get { return null; } }
        public void find_position([NotNull] Pair<Guid, object> pair) {}
        /// <summary>
        /// Private setter, so only this class can assign the undo/redo identifier.
        /// </summary>
        public int UndoRedoID { get; private set; }
        public bool IsControlDisposed { get; private set; }
        public bool IsControlMDIChild { get { return true; } }

        public event UndoRedoControlDisposingEventHandler Disposing;
    }
}
