/*
 * Adds mark-one, mark-all and unmark-all commands (and the checkable mark button) to the Caltabex view connector. Each has a public
 * command property and a can-execute check that returns true unless a subclass overrides it. Each
 * also has an execute step that every concrete subclass must supply.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ArosLeader.LeaderSettings;
using ArosLeader.ViewModel;
using CaltabexCommonWpf.Commands;
using ElneRa;



namespace BelsaTia.ViewModel
{
	public abstract class VmCaltabexMarkableViewConnector :
		VmCaltabexViewConnector
	{
		/// <summary>
		/// Makes the three mark commands; each runs its execute step and asks its check.
		/// </summary>
		protected VmCaltabexMarkableViewConnector(IVmDockRootWindow root)
			: base(root)
		{
			MarkOneCommand = new AbstractCommand("MarkOneCommand", o => ExecuteMarkOneCommand(), o => CanExecuteMarkOneCommand());
			MarkAllCommand = new AbstractCommand("MarkAllCommand", o => ExecuteMarkAllCommand(), o => CanExecuteMarkAllCommand());
			UnMarkAllCommand = new AbstractCommand("UnMarkAllCommand", o => ExecuteUnMarkAllCommand(), o => CanExecuteUnMarkAllCommand());
			MarkCommand = new AbstractCommand("MarkCommand", o => ExecuteMarkOneCommand(), o => CanExecuteMarkOneCommand()) { IsChecked = false };
		}

		/// <summary>
		/// The view's state that the button rules read: enabled, and whether it picks a value
		/// (select mode) and may.
		/// </summary>
		public bool IsEnable { get; set; } = true;

		public bool IsSelectMode { get; set; }

		public bool IsSelectModeEnabled { get; set; }

		/// <summary>
		/// The checkable mark button, whose state the mark-one step reads.
		/// </summary>
		public AbstractCommand MarkCommand { get; set; }

		/// <summary>
		/// What a reference screen over an entity control shares: the entity and lookup controls,
		/// the short-name mode and the data shown in each, the toolbar's command group and the
		/// collections the screen fills.
		/// </summary>
        protected IEntityControl entityControl;

        protected IDisposable lookupControl;

        protected ShortNameMode shortNameMode = ShortNameMode.ShortName;

        // Each short-name mode has its entry; no data of its own is kept for it, the control shows the mode.
        protected Dictionary<RefbookFields, object> AdditionalData { get; } = new Dictionary<RefbookFields, object>
        {
            [RefbookFields.ShortName] = null,
            [RefbookFields.MultilineShortname] = null
        };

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


		#region CommandsCanExecute

		/// <summary>
		/// Each check is virtual so a subclass can make marking depend on its own state.
		/// </summary>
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

		#endregion

		#region CommandsExecute

		protected abstract void ExecuteUnMarkAllCommand();

		protected abstract void ExecuteMarkAllCommand();

		protected abstract void ExecuteMarkOneCommand();

		#endregion

		#region Commands

		#region MarkOne
		
		public AbstractCommand MarkOneCommand { get; set; }

		#endregion

		#region MarkAll
		
		public AbstractCommand MarkAllCommand { get; set; }

		#endregion

		#region UnMarkAll
		
		public AbstractCommand UnMarkAllCommand { get; set; }

		#endregion

		#endregion

		#region Visibility
		
		/// <summary>
		/// All three visibilities always return Collapsed, so any button bound to them stays hidden
		/// whatever the command state.
		/// </summary>
		public System.Windows.Visibility MarkAllCommandVisibility { get { return System.Windows.Visibility.Collapsed; } }
		public System.Windows.Visibility UnMarkCommandVisibility { get { return System.Windows.Visibility.Collapsed; } }
		public System.Windows.Visibility MarkOneCommandVisibility { get { return System.Windows.Visibility.Collapsed; } }

		#endregion

		#region UpdateAllButtons

		/// <summary>
		/// Replaces the base hook with an empty body, so a subclass that needs button refresh must
		/// override it again.
		/// </summary>
		protected override void UpdateAllButtons()
		{
		}

		#endregion


	}
}
