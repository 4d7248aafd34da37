/*
 * Parameterless command bound to one item view model, the item-level entry for range marking from
 * that item; its Context can only be set inside the class.
 */
using CaltabexCommonWpf.Commands;
using ElneRa;
using ElneRa.Interfaces;

namespace IxleDor.Commands
{
	public class MarkShiftCommand : AbstractCommandWithOutParametr
	{
		public IVM_Item0 Context
		{
			get;
			private set;
		}

		public MarkShiftCommand(IVM_Item0 context)
		{
			Context = context;
		}

		protected override void OnExecuteWithOutParametr()
		{
			// The range runs from the layer's current item to this one.
			var layer = Context.Layer;
			layer.MarkedCollection.Mark(layer.CurrentItem ?? Context, Context);
		}

		protected override bool CanExecuteWithOutParametr()
		{
			return Context.MarkType != MarkTypes.InvisisbleMarkType;
		}
	}
}
