// Stands in for the missing xArosDialogs library: the child form the report forms inherit, with its
// fields panel, its grid (and the placeholder grid shown while that one is empty) and its button
// panel with Print and Close; a derived form's designer wires these.
using System.Windows.Forms;

namespace xArosDialogs.UnModal
{
    public class Base_Child_Form : Form
    {
        protected Panel FieldsPanel = new Panel { Dock = DockStyle.Top };
        protected DataGridView GridEmpty = new DataGridView { Dock = DockStyle.Fill };
        protected DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
        protected Panel ButtonsPanel = new Panel { Dock = DockStyle.Bottom };
        protected Button PrintButton = new Button { Text = "Печать", Dock = DockStyle.Left };
        protected Button CloseButton = new Button { Text = "Закрыть", Dock = DockStyle.Right };

        public Base_Child_Form()
        {
            ButtonsPanel.Controls.Add(PrintButton);
            ButtonsPanel.Controls.Add(CloseButton);
            Controls.Add(grid);
            Controls.Add(GridEmpty);
            Controls.Add(FieldsPanel);
            Controls.Add(ButtonsPanel);
        }
    }
}
