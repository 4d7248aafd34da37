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
			Context = context;
		}

		protected override void OnExecuteWithOutParametr()
		{
			Context.MarkedCollection.Clear();
		}

		protected override bool CanExecuteWithOutParametr()
		{
			return !Context.MarkedCollection.IsEmpty;
		}
	}
}
