/*
 * Top-level dock host: it holds the AvalonDock manager view model and a window creator, adds and
 * enumerates documents, opens an estimate, finds an open one by id, and creates an IVM_Layer for
 * an estimate. Parent links nested roots, and the split, float and reference flags report what the
 * user may do.
 */
using System;
using System.Windows;
using Xceed.Wpf.AvalonDock.Layout;
using ArosCommon;
using ElneRa.Interfaces;
using ZalviRix;
using System.Collections.Generic;
using ArosCore.Interfaces.Records;
using ElneRa;
using BelsaTia.ViewModel;

namespace ElneRa
{
    public interface IVmDockRootWindow
    {
        IVmDockRootWindow Parent { get; }
        ICaltabexDragable DragBuffer { get; }

        /// <summary>
        /// isSelected defaults to true when omitted.
        /// </summary>
        void AddDocument(IVmDockWindow dockWindow, bool isSelected = true);
        IEnumerable<IVmDockWindow> Documents { get; }

        DockManagerViewModel DockManagerViewModel { get; }
        IVmDockWindowCreator DockWindowCreator { get; }
        bool CanUserSplitHorizontal { get; }
        bool CanUserSplitVertical { get; }
        bool CanUserFloatCommand { get; }
        bool PriceReferenceSelectedAndUserCanOpen { get; }
        bool MachineReferenceSelectedAndUserCanOpen { get; }
        bool MaterialReferenceSelectedAndUserCanOpen { get; }

        IEnumerable<T> GetDocuments<T>();
        /// <summary>
        /// This overload narrows the typed documents with a predicate.
        /// </summary>
        IEnumerable<T> GetDocuments<T>(Func<T, bool> filter);

        ILastOpenedEstimatesInfo LastOpenedEstimates { get; }
        /// <summary>
        /// folderId and idAct are nullable, and the caller supplies the wait dialog.
        /// </summary>
        void OpenEstimate(Guid id, Guid? folderId, Boolean isReadOnly, bool isTurbo, Guid? idAct, ArosCommon.IWaitDialog dialog);

        IVmLocalEstimate FindByEstimateId(Guid id);

        IVM_Layer CreateLayer(IEstimateLocal estimate);
    }
}
