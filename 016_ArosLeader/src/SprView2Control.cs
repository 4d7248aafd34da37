/*
 * A Windows Forms list control for one reference table, chosen by codeSpr, with a grid made of an
 * ID column and five text columns, marking state, read-only and marker flags, and the last mouse
 * position. It implements IxCaltabexUndoRedoControl, so UndoRedoID can only be set inside the class
 * and outside code can only read it. Exit, edit, append, duplicate, refresh, undo, redo, click,
 * drag-array and disposing actions go out as events for subscribers to handle. Both constructors
 * take a dragable object and a table code.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ArosCore;
using ZalviRix;
using CommonTypes;

namespace ArosLeader
{
    internal partial class SprView2Control : UserControl, IxCaltabexUndoRedoControl
    {
        /// <summary>
        /// Backing field of DragBuffer; the setter stores whatever it is given, null included,
        /// without any check.
        /// </summary>
        private ICaltabexDragable dragBuffer;
        private readonly System.Windows.Forms.Panel panelTop;

        public System.Drawing.Color ColorForm;
        public System.Windows.Forms.ContextMenu listMenu;
        public System.Windows.Forms.DataGridView sprViewGridView;
        public System.Windows.Forms.DataGridViewTextBoxColumn colID;
        public System.Windows.Forms.DataGridViewTextBoxColumn col01;
        public System.Windows.Forms.DataGridViewTextBoxColumn col02;
        public System.Windows.Forms.DataGridViewTextBoxColumn col03;
        public System.Windows.Forms.DataGridViewTextBoxColumn col04;
        public System.Windows.Forms.DataGridViewTextBoxColumn col05;
        public List<Guid> ListMark;
        public bool isReadOnly = false;
        public bool isMarker = false;
        public ToolStrip toolStrip;
        public ContextMenuStrip menuStrip;
        public string codeSpr;
        public Guid idPrev;
        public int mouseX;
        public int mouseY;
        /// <summary>
        /// Starts at -1, which is lower than the index the DataGridView gives any data row.
        /// </summary>
        private int OldRowIndex = -1;
        
        //  xArosKa_aTable
        //  хотя, тут всё IxCaltabexKa_aTable
        public IxCaltabexKa_aTable sprTable;
        /// <summary>
        /// These are readonly, so only a constructor can set them; their names match the first
        /// constructor's isSize, Left, Top, Width and Height parameters.
        /// </summary>
        private readonly bool isSize;
        private readonly int cLeft;
        private readonly int cTop;
        private readonly int cWidth;
        private readonly int cHeight;

        public ICaltabexDragable DragBuffer
        {
            get { return this.dragBuffer; }
            set
            {
                this.dragBuffer = value;
            }
        }

        public int UndoRedoID { get; private set; }

        public event ExitEventHandler Exit;

        public event EditEventHandler Edit;

        public event AppendEventHandler Append;

        public event DubleEventHandler Duble;

        public event RefresEventHandler Refres;

        public event UndoEventHandler Undo;

        public event RedoEventHandler Redo;

        /// <summary>
        /// Returns the default of CrSpr; because it is virtual, a derived control can override it
        /// to supply its own value.
        /// </summary>
        protected virtual xArosSprComWriteRead.SprXml.CrSpr Get_CrSpr()
        {
            return default(xArosSprComWriteRead.SprXml.CrSpr);
        }

        /// <summary>
        /// Takes the same arguments as the shorter constructor, plus a size flag and the Left, Top,
        /// Width and Height bounds.
        /// </summary>
        public SprView2Control(ICaltabexDragable dragable, string codeSpr, bool isSize, int Left, int Top, int Width, int Height)
            : this(dragable, codeSpr)
        {
            this.isSize = isSize;
            cLeft = Left;
            cTop = Top;
            cWidth = Width;
            cHeight = Height;
            if (isSize)
                SetBounds(cLeft, cTop, cWidth, cHeight);
        }

        public SprView2Control(ICaltabexDragable dragable, string codeSpr)
        {
            DragBuffer = dragable;
            this.codeSpr = codeSpr;
            ListMark = new List<Guid>();
            UndoRedoID = GetHashCode();
            panelTop = new Panel { Dock = DockStyle.Top, Height = 25 };
            InitializeComponent();
        }

        public event EventHandler OnClickExecuted;

        public event EventHandler DragArrayCreated;

        public event UndoRedoControlDisposingEventHandler Disposing;
    }

}
