/*
 * Parameterless WPF command bound to a whole view layer, the layer-level entry for marking every
 * item; the layer is fixed at construction.
 */
using System.Linq;
using CaltabexCommonWpf.Commands;
using ElneRa.Interfaces;

namespace IxleDor.Commands
{
	public class MarkAllCommand : AbstractCommandWithOutParametr
	{
		public IVM_Layer Context
		{
			get;
			private set;
		}

		public MarkAllCommand(IVM_Layer context)
		{
			Context = context;
		}

		protected override void OnExecuteWithOutParametr()
		{
			// Every record of the marked kind, or of the current item's kind when nothing is marked.
			var marked = Context.MarkedCollection;
			marked.MarkAll(marked.IsEmpty ? Context.CurrentItem : marked.First());
		}

		protected override bool CanExecuteWithOutParametr()
		{
			return !Context.MarkedCollection.IsEmpty || Context.CurrentItem != null;
		}
	}
}
