/*
 * The search dialog that DialogCreatorFind and DialogCreatorInform create (its source is not in the
 * repository: a plain form). It shows modelessly with the header as caption, keeps the search root,
 * and the label text; it searches nothing, so GoEvent is never raised.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ArosCommon.FindFilter;
using ZalviRix;
using ZalviRix.Find;
using CommonDialogsInterfaces.Find;
using static xArosFind.Types;

namespace CommonDialogs
{
    public class FindDialog : Form, IFindDialog
    {
        private readonly Label label = new Label { Dock = DockStyle.Top };

        public FindDialog(string headerText, Tables tableTyp)
        {
            Text = headerText;
            Controls.Add(label);
        }

        public FindDialog(string headerText, Tables tableTyp, Control father, Guid selectedNodeId, Guid idParent)
            : this(headerText, tableTyp)
        {
            SetRoot = idParent;
        }

        public FindDialog(string headerText, Tables tableTyp, TreeView treee, Func<int> currentZone, IFindFilter documentFilter)
            : this(headerText, tableTyp)
        {
        }

        public FindDialog(string headerText, Tables tableTyp, ICurrentParentInformationForFind currentParentInfo)
            : this(headerText, tableTyp)
        {
            SetRoot = currentParentInfo.get_Current_Root();
        }

        public FindDialog(string headerText, Tables tableTyp, Control father, ICurrentParentInformationForFind currentParentInfo,
            Func<int> currentZone)
            : this(headerText, tableTyp, currentParentInfo)
        {
        }

        public event GoEventHandler GoEvent;

        public Guid SetRoot { get; set; }
        public DataTable GetDataTable { get; set; }
        public string LabelText { get { return label.Text; } set { label.Text = value; } }
    }
}
