/*
 * The codificator's dock window (Кодификатор 13(б)): it holds 028's VmCodificatorReference, read
 * over the program's own database, which CodificatorControl shows in its Container. The window
 * creator opens it; UpdatePosition selects a record of the codificator. «Вставить перенесенное»
 * raises InsertByDragArray for the dock root, which refuses it: its rows have no place in an estimate.
 */
using System;
using ArosCommon.DaAux.Aux;
using BelsaTia.ViewModel;
using CaltabexCommonWpf.Commands;
using Codificator13.ViewModel;
using Codificator13.ViewModel.Commands.Logic;
using ElneRa;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using ZalviRix;

namespace ArosLeader.ViewModel
{
    public class VmDockCodificatorReference : DockWindowViewModel, IVmDockCodificatorReferense
    {
        /// <summary>
        /// The codificator reads its tables through the connection manager's connection when the
        /// program has one, else through the program's database, whose connection string the start
        /// takes from the connection settings.
        /// </summary>
        public VmDockCodificatorReference(IVmDockRootWindow root)
            : base(root)
        {
            DragBuffer = root.DragBuffer;
            Title = "Кодификатор";
            Codificator = new VmCodificatorReference
            {
                Cover = ArosManager.Default.ConnectionManager == null ? ConnectionCover.Open(DatabaseType.PostgreSql, ConnectionCovers.ConnectionString) : null
            };
            Codificator.Init();
            InsertRecordFromDragArrayCommand = new AbstractCommand("InsertRecordFromDragArrayCommand", o => InsertByDragArray?.Invoke(this, EventArgs.Empty));
        }

        public AbstractCommand InsertRecordFromDragArrayCommand { get; }

        public VmCodificatorReference Codificator { get; }

        public ICaltabexDragable DragBuffer { get; }

        public event EventHandler InsertByDragArray;

        public bool InsertVisible { get; set; }

        /// <summary>
        /// Selects the loaded record id of the codificator.
        /// </summary>
        public void UpdatePosition(Guid id, object item)
        {
            Codificator.find_position(new Pair<Guid, object>(id, item));
        }

        protected override void OnClose()
        {
            base.OnClose();
            Codificator.Dispose();
        }
    }
}
