/*
 * Code half of a partial child form; its designer half subscribes the handlers below to the print
 * and close button clicks and to the grid's row additions and removals.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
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
			grid_RowsAdded(grid, null);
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

		/// <summary>
		/// Shows the grid's print in the preview, from which it is printed.
		/// </summary>
		private void PrintButton_Click(object sender, EventArgs e)
		{
			using (var preview = new PrintPreviewDialog { Document = CreatePrintDocument() })
				preview.ShowDialog(this);
		}

		/// <summary>
		/// The grid's shown columns, their headers and then every row, one line each, page after page.
		/// </summary>
		protected PrintDocument CreatePrintDocument()
		{
			var document = new PrintDocument { DocumentName = Text };
			int next = -1;
			document.BeginPrint += (s, e) => next = -1;
			document.PrintPage += (s, e) =>
			{
				var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
				float height = Font.GetHeight(e.Graphics);
				for (float y = e.MarginBounds.Top; next < grid.RowCount && y + height <= e.MarginBounds.Bottom; next++, y += height)
					e.Graphics.DrawString(string.Join("\t", next < 0 ? columns.Select(c => c.HeaderText)
						: columns.Select(c => Convert.ToString(grid.Rows[next].Cells[c.Index].FormattedValue))), Font, Brushes.Black, e.MarginBounds.Left, y);
				e.HasMorePages = next < grid.RowCount;
			};
			return document;
		}
	}
}
