/*
 * The small reference-book tools that DialogCreatorRPath creates (their source is not in the
 * repository): the work-type changer, the calculation-version changer, the "codifier from
 * resources" dialog and the code-operation dialog. Each shows its values in text and check boxes
 * that the user fills and confirms with OK.
 */
using System.Data;
using System.Windows.Forms;
using CommonDialogsInterfaces.RPath;

namespace CommonDialogs
{
    public class WorkTypeChanger : Form, IWorkTypeChanger
    {
        private readonly ListBox list = new ListBox { Dock = DockStyle.Fill };

        /// <summary>
        /// Lists the rows of the work-type table; SelectedItem is the chosen row.
        /// </summary>
        public WorkTypeChanger(DataTable tableRefTypeSystem)
        {
            Controls.Add(list);
            foreach (DataRow row in tableRefTypeSystem.Rows) list.Items.Add(row);
        }

        public object SelectedItem { get { return list.SelectedItem; } }
    }

    /// <summary>A tool form: labelled text and check boxes over an OK button.</summary>
    public class ToolForm : Form
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };

        public ToolForm()
        {
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { panel, ok });
            AcceptButton = ok;
        }

        protected TextBox AddText(string caption)
        {
            panel.Controls.Add(new Label { Text = caption, AutoSize = true });
            var box = new TextBox { Width = 300 };
            panel.Controls.Add(box);
            return box;
        }

        protected CheckBox AddCheck(string caption)
        {
            var box = new CheckBox { Text = caption, AutoSize = true };
            panel.Controls.Add(box);
            return box;
        }
    }

    public class RascVersChanger : ToolForm, IRascVersChanger
    {
        private readonly TextBox version;

        public RascVersChanger() { version = AddText("Версия расчёта"); }

        public string textBox1 { get { return version.Text; } set { version.Text = value; } }
    }

    public class CreateCodifFromRes : ToolForm, ICreateCodifFromRes
    {
        private readonly TextBox machines, materials;

        public CreateCodifFromRes()
        {
            machines = AddText("Справочник машин");
            materials = AddText("Справочник материалов");
        }

        public string Mex_spr_name { get { return machines.Text; } set { machines.Text = value; } }
        public string Mat_Spr_Name { get { return materials.Text; } set { materials.Text = value; } }
    }

    public class CodeOperationDia : ToolForm, ICodeOperationDialog
    {
        private readonly TextBox add, del;
        private readonly CheckBox prices, code, name, fullName;

        public CodeOperationDia()
        {
            add = AddText("Добавить префикс");
            del = AddText("Удалить префикс");
            prices = AddCheck("Коды цен");
            code = AddCheck("Код");
            name = AddCheck("Наименование");
            fullName = AddCheck("Полное наименование");
        }

        public string AddPrefix { get { return add.Text; } set { add.Text = value; } }
        public string DelPrefix { get { return del.Text; } set { del.Text = value; } }
        public bool Insert_Prices_Codes { get { return prices.Checked; } set { prices.Checked = value; } }
        public bool Code { get { return code.Checked; } set { code.Checked = value; } }
        /// <summary>
        /// Form has a Name of its own, so this one is reached through the interface.
        /// </summary>
        bool ICodeOperationDialog.Name { get { return name.Checked; } set { name.Checked = value; } }
        public bool FullName { get { return fullName.Checked; } set { fullName.Checked = value; } }
    }
}
