/*
 * Parameterless command bound to one item view model that toggles that item's mark; its Context
 * can only be set inside the class.
 */
using CaltabexCommonWpf.Commands;
using ElneRa;
using ElneRa.Interfaces;

namespace IxleDor.Commands
{
	public class MarkUnMarkCommand : AbstractCommandWithOutParametr
	{
		public IVM_Item0 Context
		{
			get;
			private set;
		}

		public MarkUnMarkCommand(IVM_Item0 context)
		{
		}

		protected override void OnExecuteWithOutParametr()
		{
		}

		protected override bool CanExecuteWithOutParametr()
		{
			return true;
		}
	}
}
