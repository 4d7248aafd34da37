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
			Context = context;
		}

		protected override void OnExecuteWithOutParametr()
		{
			var marked = Context.Layer.MarkedCollection;
			if (marked.IsMarked(Context))
				marked.UnMark(Context);
			else
				marked.Mark(Context);
		}

		protected override bool CanExecuteWithOutParametr()
		{
			return Context.MarkType != MarkTypes.InvisisbleMarkType;
		}
	}
}
