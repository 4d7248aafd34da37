/*
 * The resource reference-book windows that DialogCreatorRPath creates (their source is not in the
 * repository). Each shows the fields of the row it edits, one text box per column (read-only
 * columns locked); OK writes the texts back into the row in the columns' types. A text that does
 * not fit its column keeps the window open and names the field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.RPath;

namespace CommonDialogs
{
    public class HandBookWindow : Form, IHandBookWindow
    {
        /// <summary>
        /// Two columns, so each data column takes one row: its caption, then its text box.
        /// </summary>
        private readonly TableLayoutPanel fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly Label error = new Label { Dock = DockStyle.Bottom, ForeColor = System.Drawing.Color.Red };

        public HandBookWindow(DataRow rowTarget, ModalMode modalMode)
        {
            RowTarget = rowTarget;
            Mode = modalMode;
            // Any mode other than Insert is titled as an edit.
            Text = modalMode == ModalMode.Insert ? "Добавление" : "Изменение";
            // WinForms sets the form's DialogResult to OK before raising Click, so Save can still
            // set None and keep the window open.
            var ok = new Button { Name = "ok", Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            ok.Click += (s, e) => Save();
            Controls.AddRange(new Control[] { fields, error, ok });
            // Enter presses ok, so it runs the same Save path.
            AcceptButton = ok;
            foreach (DataColumn column in rowTarget.Table.Columns)
            {
                fields.Controls.Add(new Label { Text = column.Caption, AutoSize = true });
                // The box is named after the column so Save can find it by name; Convert.ToString
                // shows DBNull as an empty text.
                fields.Controls.Add(new TextBox { Name = column.ColumnName, Text = Convert.ToString(rowTarget[column]), ReadOnly = column.ReadOnly, Width = 300 });
            }
        }

        private void Save()
        {
            foreach (DataColumn column in RowTarget.Table.Columns)
            {
                string text = fields.Controls[column.ColumnName].Text;
                // Read-only columns and texts equal to the value's own text form are skipped, so
                // an untouched field is not rewritten.
                if (column.ReadOnly || text == Convert.ToString(RowTarget[column]))
                    continue;
                try
                {
                    // An empty text stores DBNull. Guid gets its own parse because
                    // Convert.ChangeType does not turn a string into a Guid; other types convert
                    // directly, e.g. "42" in an Int32 column stores 42.
                    RowTarget[column] = text.Length == 0 ? DBNull.Value
                        : column.DataType == typeof(Guid) ? new Guid(text) : Convert.ChangeType(text, column.DataType);
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
                {
                    // Columns earlier in the loop are already written to the row by now; the rest
                    // are left as they were.
                    error.Text = "Неверное значение поля " + column.Caption;
                    DialogResult = DialogResult.None;
                    return;
                }
            }
        }

        /// <summary>
        /// The row the boxes were filled from and that Save writes into, in place.
        /// </summary>
        public DataRow RowTarget { get; private set; }
        public ModalMode Mode { get; private set; }
    }

    /// <summary>
    /// Builds the same field editor from rowTarget and modalMode alone.
    /// </summary>
    public class PriceWindow : HandBookWindow
    {
        public PriceWindow(DataRow rowTarget, IxCaltabexUndoRedoControl handbookForm, Guid idTarget, object currentParObject,
            DataTable tableRefTypeSystem, ModalMode modalMode) : base(rowTarget, modalMode) { }
    }

    public class MaterialWindow : HandBookWindow
    {
        public MaterialWindow(DataRow rowTarget, Guid idTarget, IxCaltabexUndoRedoControl handbookForm, object currentParObject,
            object priceItem, bool isBasic, ModalMode modalMode) : base(rowTarget, modalMode) { }
    }

    public class MachineWindow : HandBookWindow
    {
        public MachineWindow(DataRow rowTarget, Guid idTarget, IxCaltabexUndoRedoControl handbookForm, object currentParObject,
            object priceItem, bool isBasic, ModalMode modalMode) : base(rowTarget, modalMode) { }
    }

    public class EngineerWindow : HandBookWindow
    {
        public EngineerWindow(DataRow rowTarget, Guid idTarget, IxCaltabexUndoRedoControl handbookForm, object currentParObject,
            object priceItem, ModalMode modalMode) : base(rowTarget, modalMode) { }
    }

    public class WorkerWindow : HandBookWindow
    {
        public WorkerWindow(DataRow rowTarget, Guid idTarget, IxCaltabexUndoRedoControl handbookForm, object currentParObject,
            object priceItem, ModalMode modalMode) : base(rowTarget, modalMode) { }
    }

    public class RootWindow : HandBookWindow, IHandBookRootDialog
    {
        public RootWindow(DataRow rowTarget, Guid idTarget, DataTable tableRefTypeSystem, DataTable tableRefType,
            IxCaltabexUndoRedoControl handbookForm, bool isRoot, object currentParObject, ModalMode modalMode)
            : base(rowTarget, modalMode) { }

        /// <summary>
        /// The window shows no box for Code; it is only stored for whoever sets or reads it.
        /// </summary>
        public string Code { get; set; }
    }
}
