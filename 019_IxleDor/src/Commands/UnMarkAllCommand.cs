/*
 * Parameterless WPF command bound to a whole view layer, the layer-level entry for removing every
 * mark; the layer is fixed at construction.
 */
using CaltabexCommonWpf.Commands;
using ElneRa.Interfaces;

namespace IxleDor.Commands
{
	public class UnMarkAllCommand : AbstractCommandWithOutParametr
	{
		public IVM_Layer Context
		{
			get;
			private set;
		}

		public UnMarkAllCommand(IVM_Layer context)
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
