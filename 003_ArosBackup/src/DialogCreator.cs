/*
 * Supplies one lazily created shared instance that turns any view model into a centered
 * DisplayBackupListWindow with that view model as its DataContext, for the base class's dialogs.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using CaltabexCommonWpf;

namespace ArosBackup
{
	public class DialogCreator : AbstractDialogCreator
	{
		private static DialogCreator _instance;

		public static DialogCreator Instance { get { return _instance ?? (_instance = new DialogCreator()); } }

		private static Window Create(object vm)
		{
			return new DisplayBackupListWindow { DataContext = vm, WindowStartupLocation = WindowStartupLocation.CenterScreen };
		}

		protected override Window ViewModelToWindow(object vm)
		{
			return Create(vm);
		}
	}
}
