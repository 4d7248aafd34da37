/*
 * Code half of a partial child form; its designer half subscribes the handlers below to the print
 * and close button clicks and to the grid's row additions and removals.
 */
using System;
using System.Windows.Forms;
using ArosCommon;
using xArosDialogs.UnModal;

namespace BriveTix.LocalEstimates.GroupActReports
{
	public partial class ActGroupProperties : Base_Child_Form
	{
		public ITalbeTrosManager Messages
		{
			get { return null; }
		}

		private void grid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
		}

		private void grid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
		}

		private void PrintButton_Click(object sender, EventArgs e)
		{
		}
	}
}
