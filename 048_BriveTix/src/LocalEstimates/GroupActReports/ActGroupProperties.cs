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
		public ActGroupProperties()
		{
			InitializeComponent();
		}

		public ITalbeTrosManager Messages
		{
			get { return TalbeTrosManager.GetSingleton(); }
		}

		/// <summary>
		/// Printing needs rows: an empty grid leaves the placeholder grid shown and Print off.
		/// </summary>
		private void grid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			GridEmpty.Visible = !(PrintButton.Enabled = grid.RowCount > 0);
		}

		private void grid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			GridEmpty.Visible = !(PrintButton.Enabled = grid.RowCount > 0);
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void PrintButton_Click(object sender, EventArgs e)
		{
		}
	}
}
