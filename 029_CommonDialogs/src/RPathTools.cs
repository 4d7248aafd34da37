/*
 * The small reference-book tools that DialogCreatorRPath creates (their source is not in the
 * repository: plain forms that keep what they are given): the work-type changer, the
 * calculation-version changer, the "codifier from resources" dialog and the code-operation dialog.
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

    public class RascVersChanger : Form, IRascVersChanger
    {
        public string textBox1 { get; set; }
    }

    public class CreateCodifFromRes : Form, ICreateCodifFromRes
    {
        public string Mex_spr_name { get; set; }
        public string Mat_Spr_Name { get; set; }
    }

    public class CodeOperationDia : Form, ICodeOperationDialog
    {
        public string AddPrefix { get; set; }
        public string DelPrefix { get; set; }
        public bool Insert_Prices_Codes { get; set; }
        public bool Code { get; set; }
        /// <summary>
        /// Form has a Name of its own, so this one is reached through the interface.
        /// </summary>
        bool ICodeOperationDialog.Name { get; set; }
        public bool FullName { get; set; }
    }
}
