/*
 * The codificator editor dialogs (Windows Forms): pick a value for each field from its codificator
 * table (a list of the table's rows by the column named, the field's current id chosen), or (the
 * older one) a row of a reference in a grid, the row of the id given chosen. The rows are read
 * from the program's database (SQLTools.Connection); OK confirms what is chosen.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DaNet25f.Data;

namespace ArosLeader.View.Reference
{
    public static class CodificatorEditor
    {
        public static (bool? result, CodificatorEditorResult Result) CodificatorEditorShowDialog(object owner, string title,
            params (string Label, object Group, Guid? Id, string Table, string Column, string Caption)[] fields)
        {
            CodificatorEditorResult result = new CodificatorEditorResult();
            using (Form form = EditorForm(title, result, fields))
                return form.ShowDialog() == DialogResult.OK ? (true, result) : (false, null);
        }

        public static (bool? result, CodificatorEditorOldResult Result) CodificatorEditorShowDialog_Old(string title, string refbookName, string caption, string id)
        {
            CodificatorEditorOldResult result = new CodificatorEditorOldResult();
            using (Form form = OldEditorForm(title, refbookName, caption, id, result))
                return form.ShowDialog() == DialogResult.OK ? (true, result) : (false, null);
        }

        /// <summary>
        /// One list per field, under its caption; OK puts each list's chosen id in the result by the
        /// field's label.
        /// </summary>
        internal static Form EditorForm(string title, CodificatorEditorResult result,
            params (string Label, object Group, Guid? Id, string Table, string Column, string Caption)[] fields)
        {
            Form form = Dialog(title);
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            foreach (var field in fields)
            {
                ComboBox list = new ComboBox { Name = field.Label, DropDownStyle = ComboBoxStyle.DropDownList, Width = 360, DisplayMember = field.Column, ValueMember = "Id" };
                panel.Controls.Add(new Label { Text = field.Label + " (" + field.Caption + ")", AutoSize = true });
                panel.Controls.Add(list);
                list.BindingContext = form.BindingContext;
                list.DataSource = SQLTools.Query("SELECT Id, " + field.Column + " FROM " + field.Table + " ORDER BY " + field.Column);
                list.SelectedValue = (object)field.Id ?? DBNull.Value;
            }
            form.Controls.Add(panel);
            form.AcceptButton.DialogResult = DialogResult.None;
            ((Button)form.AcceptButton).Click += (s, e) =>
            {
                foreach (ComboBox list in panel.Controls.OfType<ComboBox>())
                    result.Values[list.Name] = list.SelectedValue;
                form.DialogResult = DialogResult.OK;
            };
            return form;
        }

        /// <summary>
        /// The reference's rows in a grid under the caption, the row of the id current; OK gives the
        /// current row.
        /// </summary>
        internal static Form OldEditorForm(string title, string refbookName, string caption, string id, CodificatorEditorOldResult result)
        {
            Form form = Dialog(title);
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            form.Controls.Add(grid);
            form.Controls.Add(new Label { Text = caption, Dock = DockStyle.Top });
            grid.BindingContext = form.BindingContext;
            grid.DataSource = SQLTools.Query("SELECT * FROM " + refbookName);
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells["Id"].Value) == id);
            if (row != null)
                grid.CurrentCell = row.Cells[0];
            form.AcceptButton.DialogResult = DialogResult.None;
            ((Button)form.AcceptButton).Click += (s, e) =>
            {
                result.SelectedRow = grid.CurrentRow;
                form.DialogResult = result.SelectedRow == null ? DialogResult.None : DialogResult.OK;
            };
            return form;
        }

        private static Form Dialog(string title)
        {
            Form form = new Form { Text = title, Width = 420, Height = 360, StartPosition = FormStartPosition.CenterParent };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            Button cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            form.Controls.Add(buttons);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            return form;
        }
    }
}
