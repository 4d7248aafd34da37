/*
 * Adds mark-one, mark-all and unmark-all commands to the Caltabex view connector. Each has a public
 * command property and a can-execute check that returns true unless a subclass overrides it. Each
 * also has an execute step that every concrete subclass must supply.
 */
using CaltabexCommonWpf.Commands;



namespace BelsaTia.ViewModel
{
	public abstract class VmCaltabexMarkableViewConnector :
		VmCaltabexViewConnector
	{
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
