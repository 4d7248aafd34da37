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
			return null;
		}

		protected override Window ViewModelToWindow(object vm)
		{
			return null;
		}
	}
}
