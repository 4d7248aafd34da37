/*
 * The search dialog that DialogCreatorFind and DialogCreatorInform create (its source is not in the
 * repository). It searches the table it was made for through xArosFind.Find2: the text, the field,
 * whole words or the start of words, and/or; the root, the zone and the table's owner come from its
 * context. The hits fill GetDataTable; "Перейти" (or a double click) raises GoEvent with the hit's id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ArosCommon.FindFilter;
using ZalviRix;
using ZalviRix.Find;
using ZalviRix.TableTemplate;
using CommonDialogsInterfaces.Find;
using xArosFind;
using static xArosFind.Types;

namespace CommonDialogs
{
    public class FindDialog : Form, IFindDialog
    {
        private readonly Label label = new Label { Dock = DockStyle.Top };
        private readonly TextBox specimen = new TextBox { Name = "specimen", Dock = DockStyle.Top };
        private readonly ComboBox field = new ComboBox { Name = "field", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox whole = new CheckBox { Name = "whole", Text = "Слово целиком", Dock = DockStyle.Top };
        private readonly CheckBox left = new CheckBox { Name = "left", Text = "С начала слова", Dock = DockStyle.Top };
        private readonly CheckBox or = new CheckBox { Name = "or", Text = "Любое из слов", Dock = DockStyle.Top };
        private readonly DataGridView grid = new DataGridView { Name = "grid", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private readonly ProgressBar progress = new ProgressBar { Dock = DockStyle.Bottom };
        /// <summary>
        /// The table each new search runs over; it is fixed for the dialog's life.
        /// </summary>
        private readonly Tables table;
        /// <summary>
        /// Built on this form; both a new search and a search in the hits go through this one
        /// instance.
        /// </summary>
        private readonly Find2 find;
        /// <summary>
        /// Null unless a constructor given currentZone set it; it is called anew on each new
        /// search, not read once.
        /// </summary>
        private Func<int> zone;

        public FindDialog(string headerText, Tables tableTyp)
        {
            Text = headerText;
            table = tableTyp;
            find = new Find2(this);
            GetDataTable = new DataTable();
            field.Items.AddRange(new object[] { "Код", "Наименование", "Полное наименование" });
            // Find casts the selected index straight to ByField, so the order of these three items
            // decides which field each one searches; the dialog opens on the second.
            field.SelectedIndex = 1;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.Add(Button("find", "Найти", (s, e) => Find(false)));
            buttons.Controls.Add(Button("findInFind", "Искать в найденном", (s, e) => Find(true)));
            buttons.Controls.Add(Button("go", "Перейти", (s, e) => Go()));
            grid.DoubleClick += (s, e) => Go();
            // WinForms docks controls from the end of this collection back, so progress and the
            // buttons take the bottom, label down to or stack from the top, and grid, added first,
            // fills what is left.
            Controls.AddRange(new Control[] { grid, or, left, whole, field, specimen, label, buttons, progress });
        }

        public FindDialog(string headerText, Tables tableTyp, Control father, Guid selectedNodeId, Guid idParent)
            : this(headerText, tableTyp)
        {
            // idParent becomes the root handed to every new search.
            SetRoot = idParent;
        }

        public FindDialog(string headerText, Tables tableTyp, TreeView treee, Func<int> currentZone, IFindFilter documentFilter)
            : this(headerText, tableTyp)
        {
            zone = currentZone;
        }

        public FindDialog(string headerText, Tables tableTyp, ICurrentParentInformationForFind currentParentInfo)
            : this(headerText, tableTyp)
        {
            // The root is read once here, not at each search.
            SetRoot = currentParentInfo.get_Current_Root();
            // A selection table takes the hit itself (ITableTemplate.frfr_Go_Event).
            if (currentParentInfo is ITableTemplate tableTemplate)
                GoEvent += tableTemplate.frfr_Go_Event;
        }

        public FindDialog(string headerText, Tables tableTyp, Control father, ICurrentParentInformationForFind currentParentInfo,
            Func<int> currentZone)
            : this(headerText, tableTyp, currentParentInfo)
        {
            // The chained constructor has already set the root and any GoEvent link; this adds
            // only the zone.
            zone = currentZone;
        }

        private static Button Button(string name, string text, EventHandler click)
        {
            var button = new Button { Name = name, Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        /// <summary>Searches the table (or, inFound, the hits already there) and says how many were found.</summary>
        private void Find(bool inFound)
        {
            // A blank text stops before the table is touched, so the earlier hits stay.
            if (string.IsNullOrWhiteSpace(specimen.Text))
            {
                LabelText = "Введите текст для поиска";
                return;
            }
            var byField = (ByField)field.SelectedIndex;
            var andOr = or.Checked ? AndOr.Or : AndOr.And;
            var like = left.Checked ? Like.Left : Like.Like;
            // Searching in the hits leaves GetDataTable's rows in place; only a new search clears
            // them.
            if (inFound)
                find.FindInFind(byField, specimen.Text, whole.Checked, andOr, like);
            else
            {
                GetDataTable.Rows.Clear();
                // A null zone gives 0, else the callback's int is cast to uint. On failure the
                // cleared table stays, so a grid already bound to it shows no rows.
                if (!find.Start(table, byField, ByTarget.Price, GetDataTable, specimen.Text, 0, SetRoot, zone == null ? 0u : (uint)zone(),
                    false, true, whole.Checked, andOr, like, null, progress))
                {
                    LabelText = "Нет соединения с базой для поиска";
                    return;
                }
            }
            // The same DataTable instance is bound each time, and the count below is read from it,
            // e.g. 12 rows gives "Найдено: 12".
            grid.DataSource = GetDataTable;
            LabelText = "Найдено: " + GetDataTable.Rows.Count;
        }

        /// <summary>Hands the current hit's id to whoever listens on GoEvent.</summary>
        private void Go()
        {
            // Null when there is no current row or the grid is not bound to a DataTable.
            var row = (grid.CurrentRow?.DataBoundItem as DataRowView)?.Row;
            // Only a Guid in an ID column raises GoEvent; a missing column, DBNull or any other
            // type does nothing.
            if (row != null && row.Table.Columns.Contains("ID") && row["ID"] is Guid id)
                GoEvent?.Invoke(this, new FindGoEventArgs(id));
        }

        public event GoEventHandler GoEvent;

        /// <summary>
        /// Guid.Empty unless a constructor set it; passed to Start as the search root.
        /// </summary>
        public Guid SetRoot { get; set; }
        public DataTable GetDataTable { get; set; }
        public string LabelText { get { return label.Text; } set { label.Text = value; } }
    }
}
