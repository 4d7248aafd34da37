/*
 * Adds the mark commands (mark one, mark all, unmark all) to VmArosViewConnector. The commands are
 * made here; each runs the subclass's execute step and asks its can-execute check, which is true
 * unless a subclass overrides it. MarkCommand is the checkable mark button whose state the mark-one
 * step reads. It also holds what a reference screen over an entity control shares: the entity and
 * lookup controls, the short-name mode and the data shown in each, the toolbar's command group,
 * and the collections the screen fills.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ArosLeader.LeaderSettings;
using CaltabexCommonWpf.Commands;
using ElneRa;

namespace ArosLeader.ViewModel
{
    public abstract class VmArosMarkableViewConnector : VmArosViewConnector
    {
        protected VmArosMarkableViewConnector(IVmDockRootWindow root)
            : base(root)
        {
            MarkOneCommand = new AbstractCommand("MarkOneCommand", o => ExecuteMarkOneCommand(), o => CanExecuteMarkOneCommand());
            MarkAllCommand = new AbstractCommand("MarkAllCommand", o => ExecuteMarkAllCommand(), o => CanExecuteMarkAllCommand());
            UnMarkAllCommand = new AbstractCommand("UnMarkAllCommand", o => ExecuteUnMarkAllCommand(), o => CanExecuteUnMarkAllCommand());
            MarkCommand = new AbstractCommand("MarkCommand", o => ExecuteMarkOneCommand(), o => CanExecuteMarkOneCommand()) { IsChecked = false };
        }

        protected virtual bool CanExecuteUnMarkAllCommand()
        {
            return true;
        }

        protected virtual bool CanExecuteMarkAllCommand()
        {
            return true;
        }

        protected virtual bool CanExecuteMarkOneCommand()
        {
            return true;
        }

        protected abstract void ExecuteUnMarkAllCommand();

        protected abstract void ExecuteMarkAllCommand();

        protected abstract void ExecuteMarkOneCommand();

        public AbstractCommand MarkOneCommand { get; set; }

        public AbstractCommand MarkAllCommand { get; set; }

        public AbstractCommand UnMarkAllCommand { get; set; }

        public AbstractCommand MarkCommand { get; set; }

        protected IEntityControl entityControl;

        protected IDisposable lookupControl;

        protected ShortNameMode shortNameMode = ShortNameMode.ShortName;

        protected Dictionary<RefbookFields, object> AdditionalData { get; } = new Dictionary<RefbookFields, object>();

        public ObservableCollection<AbstractCommand> CommandGroup { get; } = new ObservableCollection<AbstractCommand>();

        /// <summary>
        /// The entity control's mode in which the toolbar works.
        /// </summary>
        protected EntityInputMode DefaultMode
        {
            get { return EntityInputMode.Default; }
        }

        public ObservableCollection<object> Items { get; } = new ObservableCollection<object>();

        public ObservableCollection<object> EnterpriseStructureData { get; } = new ObservableCollection<object>();

        public ObservableCollection<object> RefProviders { get; } = new ObservableCollection<object>();

        /// <summary>
        /// Whether the lookup control may be used.
        /// </summary>
        private bool _lookupControlAvailable;

        protected void ChangeLookupControlAvailability(bool available)
        {
            _lookupControlAvailable = available;
        }

        protected void OnEntityControlSelected(object sender, EventArgs eventArgs)
        {
            UpdateAllButtons();
        }

        protected void OnEntityControlCurrentChanged(object sender, EventArgs eventArgs)
        {
            UpdateAllButtons();
        }
    }
}
