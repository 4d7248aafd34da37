/*
 * Provides one process-wide registry of the program's services, plus a queue that runs data-import
 * tasks behind a progress window. The registry instance is built in the static constructor; code
 * in this assembly installs services through the Add overloads, and consumers read them from
 * Default. The notify manager hands out one change notifier for the code tree. The importer starts
 * the first waiting task, shows its start text, and picks the next waiting task when a task's
 * continuation runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using ArosCommon;
using CaltabexCommonWpf.BaseViewModel;
using EvtaVo.Logo;
using FenroTro.DaClipboard;

namespace ZalviRix
{
    public sealed class ArosManager : SimpleVM, ICaltabexManager
    {
        private ICaltabexConnectionManager _connectionManager;
        private ICaltabexDataImporter _arosImportManager;

        public static ICaltabexManager Default { get; private set; }

        /// <summary>
        /// Calls GetArosRight before the instance exists, so the rights lookup has run once before
        /// any code can reach Default; its return value is not kept.
        /// </summary>
        static ArosManager()
        {
            ArosProgramRight.GetArosRight();
            Default = new ArosManager();
        }

        internal ArosManager()
        {
            NotifyManager = new ArosNotifyManager();
        }

        /// <summary>
        /// Installs the connection manager only if none is set yet, unless ovveride is true; with
        /// ovveride a null argument clears the current one, and without it a later call is ignored.
        /// </summary>
        internal void Add(ICaltabexConnectionManager connectionManager, bool ovveride = false)
        {
            if (this.ConnectionManager == null || ovveride)
                this.ConnectionManager = connectionManager;
        }

        /// <summary>
        /// Unlike the ovveride overloads, this and the next two replace the current manager on
        /// every call but skip null, so an installed one is never cleared.
        /// </summary>
        internal void Add(ICaltabexUndoRedoOperationsManager undoRedoOperationsManager)
        {
            if (undoRedoOperationsManager == null) 
                return;
            
            UndoRedoOperationsManager = undoRedoOperationsManager;
        }

        internal void Add(ICaltabexInformOperations informOperations)
        {
            if (informOperations == null)
                return;
            
            InformOperations = informOperations;
        }

        internal void Add(ICaltabexVersionInfoManager versionInf)
        {
            if (versionInf == null)
                return;
            
            VersionInfo = versionInf;
            
        }

        internal void Add(ILogoEngine currentEngine, bool ovveride = false)
        {
            if(LogoEngine == null || ovveride)
                LogoEngine = currentEngine;
        }

        internal void Add(ITalbeTrosManager mananger, bool ovveride = false)
        {
            if(MessagesManager == null || ovveride)
                MessagesManager = mananger;
        }

        internal void Add(ICaltabexStreamer currentStreamer, bool ovveride = false)
        {
            if (Streamer == null || ovveride)
                Streamer = currentStreamer;
        }

        internal void Add(IClipboardMonitor currentStreamer, bool ovveride = false)
        {
            if (Clipboard == null || ovveride)
                Clipboard = currentStreamer;
        }

        internal void Add(ICodificatorTreeEngine codificatorTreeEngine, bool ovveride = false)
        {
            if (CodificatorTreeEngine == null || ovveride)
                CodificatorTreeEngine = codificatorTreeEngine;
        }

        public ICaltabexConnectionManager ConnectionManager
        {
            get { return _connectionManager; }
            private set { _connectionManager = value; }
        }
        /// <summary>
        /// Calls GetArosRight on every read instead of keeping a copy.
        /// </summary>
        public ArosProgramRight ProgramRights { get { return ArosProgramRight.GetArosRight(); } }
        public ICaltabexUndoRedoOperationsManager UndoRedoOperationsManager { get; private set; }
        public ICaltabexInformOperations InformOperations { get; private set; }
        public ICaltabexVersionInfoManager VersionInfo { get; private set; }
        public ICaltabexNotifyManager NotifyManager { get; private set; }
        public ITalbeTrosManager MessagesManager { get; private set; }
        public ILogoEngine LogoEngine { get; private set; }
        public ICaltabexStreamer Streamer { get; private set; }
        public IClipboardMonitor Clipboard { get; private set; }
        public ICodificatorTreeEngine CodificatorTreeEngine { get; private set; }
        /// <summary>
        /// The importer is made on first use, as it brings in the WPF progress window.
        /// </summary>
        public ICaltabexDataImporter ArosImportManager
        {
            get { return _arosImportManager ?? (_arosImportManager = new ArosDataImporter()); }
            private set { _arosImportManager = value; }
        }
    }

    internal sealed class ArosNotifyManager : ICaltabexNotifyManager
    {
        public ArosNotifyManager()
        {
        }

        public INotyfy CodificatorTree
        {
            get { return _codificatorTree; }
        }

        private readonly INotyfy _codificatorTree = new Notyfy();
    }

    internal sealed class Notyfy : INotyfy
    {
        /// <summary>
        /// Handlers are kept in a FastSmartWeakEvent list instead of a plain delegate field.
        /// </summary>
        public event EventHandler OnChanged
        {
            add { _onChangedEvent.Add(value); }
            remove { _onChangedEvent.Remove(value); }
        }
        
        public event EventHandler OnChanging
        {
            add { _onChangingEvent.Add(value); }
            remove { _onChangingEvent.Remove(value); }
        }
 
        public void InvalidateOnChanged()
        {
            _onChangedEvent.Raise(this);
        }

        public void InvalidateOnChanging()
        {
            _onChangingEvent.Raise(this);
        }

        private readonly FastSmartWeakEvent<EventHandler> _onChangedEvent =
            new FastSmartWeakEvent<EventHandler>();

        private readonly FastSmartWeakEvent<EventHandler> _onChangingEvent =
            new FastSmartWeakEvent<EventHandler>();
    }

    internal class ArosDataImporter : SimpleVM, ICaltabexDataImporter
    {
        /// <summary>
        /// Created by MakeWindow when a task waits or an error is to be shown, and set to null
        /// when it closes (by a task's end or the user's ×), so a later task gets a new window.
        /// </summary>
        private DataLoaderWindow window = null;

        private void MakeWindow()
        {
            if (window != null)
                return;
            var created = new DataLoaderWindow();
            created.Closed += (sender, args) => { if (window == created) window = null; };
            window = created;
        }

        public ArosDataImporter()
        {
            ImportTasks = new List<ICaltabexImportTask>();
        }

        private ICaltabexImportTask _current;

        public ICaltabexImportTask Current 
        {
            get { return _current; }
            private set { _current = value; } 
        }

        public ICollection<ICaltabexImportTask> ImportTasks{ get; private set; }

        /// <summary>
        /// Queues the task as Waited, hooks a continuation on its ImportTask, then tries to start
        /// work. This class never removes tasks from ImportTasks; selection goes by Status, so a
        /// task is skipped only once its Status is no longer Waited.
        /// </summary>
        public void Add(ICaltabexImportTask task)
        {
            task.Status = ImportStatus.Waited;
            ImportTasks.Add(task);
            task.ImportTask.ContinueWith(finishedTask => ContinuationFunction(task, finishedTask));

            StartFirstNonStartedTask();

        }        

        /// <summary>
        /// The continuation may run off the UI thread, so the window work is sent through the
        /// application's Dispatcher. The finished task gets its end Status, the old window (if a
        /// finish handler or the user has not closed it already) is hidden, closed and cleared, and
        /// then the next waiting task, if any, is picked on a new window; a cancelled or failed
        /// task's reason is shown on that window or on one made for it.
        /// </summary>
        private void ContinuationFunction(ICaltabexImportTask task, Task<Guid> finishedTask)
        {
            Application.Current.Dispatcher.Invoke(new Action(() => 
            { 
                task.Status = finishedTask.IsCanceled ? ImportStatus.Canceled
                              : finishedTask.IsFaulted ? ImportStatus.Error : ImportStatus.Finished;
                if (window != null)
                {
                    window.Hide();
                    window.Close();
                    window = null;
                }
                StartFirstNonStartedTask();
                if (finishedTask.IsCanceled || finishedTask.IsFaulted)
                    MakeWindow();
                // The cancel message names the task by its runtime type.
                if (finishedTask.IsCanceled)
                    window.SetError("Операция " + task.GetType().Name + " отменена оператором");
                else if (finishedTask.IsFaulted)
                    window.SetError("Не удалось выполнить " + (task.Description ?? task.FileName) + ": " + finishedTask.Exception.GetBaseException().Message);
            }));
        }

        /// <summary>
        /// Walks ImportTasks in insertion order and makes the first task with Status Waited the
        /// current one; the break means only that task is handled per call. The window is made
        /// only for that task: if no task is waiting, none is made.
        /// </summary>
        private void StartFirstNonStartedTask()
        {
            foreach (var importTask in ImportTasks)
            {
                if(importTask.Status != ImportStatus.Waited)
                    continue;

                MakeWindow();

                _current = importTask;
                importTask.Status = ImportStatus.Started;
                // The window shows the task's Progress and Description as they change.
                window.DataContext = importTask;

                EventHandler handler = null;

                // Closes the window and clears the field when the selected task reports
                // OperationFinished; it is attached only for the two task types below. A file
                // import (ArosImportTask) gets its start text; its continuation closes the window.
                handler = (sender, args) =>
                              {
                                  if (window == null)
                                      return;
                                  window.Hide();
                                  window.Close();
                                  window = null;
                              };

                if (importTask is ArosLegacyGetAddressPlanAction)
                {
                    window.SetStart("Старт загрузки адресов");
                    ((ArosLegacyGetAddressPlanAction)importTask).OperationFinished += handler;
                }
                if (importTask is ArosLegacyGetDepartmentPlanAction)
                {
                    window.SetStart("Старт загрузки учреждений");
                    (((ArosLegacyGetDepartmentPlanAction)importTask)).OperationFinished += handler;

                }
                if (importTask is ArosImportTask)
                    window.SetStart("Старт загрузки " + importTask.FileName);

                NotificationManager.OnPropertyChanged("");
                break;
            }

        }
    }

}
