/*
 * The grid control a docked list screen hosts (IArosViewControl) over one of 048's WinForms tree
 * browsers: it holds the browser, allows an action by the browser's Can* flag of the current row and
 * hands it to the browser's own command (Execute: Enter, ViewItem, CreateGroup, CreateItem, Edit, Delete), its
 * reload, its tree panel and its grid. What the browser has no command for (copy, print, export,
 * find, undo/redo, a new composite or object estimate, marks) it refuses; the browser's rows are folders and estimates
 * keyed by a Guid, so it has no composite estimate row (int code) to hand on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate;
using BriveTix;
using List_Table;

namespace ArosLeader.ViewModel
{
    public class TreeFormViewControl : UserControl, IArosViewControl
    {
        private readonly TreeFormTemplateControlNew _tree;
        private readonly TreeFormBrowser _browser;
        // The screen's action -> the browser's command and the flag that allows it.
        private readonly Dictionary<string, (string Command, Func<bool> Can)> _actions;

        /// <summary>The composite (and object) estimates: Enter opens the estimate for editing, ViewItem read-only.</summary>
        public TreeFormViewControl(TreeFormCompositeControl tree)
            : this(tree, tree.Browser, new Dictionary<string, (string, Func<bool>)>
            {
                { "Delete", ("Delete", () => tree.CanDelete) },
                { "Edit", ("Enter", () => tree.CanEdit) },
                { "OpenReadOnly", ("ViewItem", () => tree.CanViewItem) },
                { "Select", ("Enter", () => true) },
            })
        {
            tree.OpenDocument += (s, e) => OpenEvent?.Invoke(this, e);
        }

        /// <summary>The local estimates (the screen takes what to open from the browser's OpenDocument).</summary>
        public TreeFormViewControl(TreeFormLocalControlNew tree)
            : this(tree, tree.Browser, new Dictionary<string, (string, Func<bool>)>
            {
                { "Delete", ("Delete", () => tree.CanDelete) },
                { "Edit", ("Edit", () => tree.CanEdit) },
                { "AddGroup", ("CreateGroup", () => tree.CanCreateGroup) },
                { "AddItem", ("CreateItem", () => tree.CanCreateItem) },
                { "OpenReadOnly", ("ViewItem", () => tree.CanViewItem) },
                { "Select", ("Enter", () => tree.CanEnter || tree.CanViewItem) },
            })
        {
        }

        private TreeFormViewControl(TreeFormTemplateControlNew tree, TreeFormBrowser browser, Dictionary<string, (string, Func<bool>)> actions)
        {
            _tree = tree;
            _browser = browser;
            _actions = actions;
            tree.Dock = DockStyle.Fill;
            Controls.Add(tree);
            browser.RowChanged += (s, e) => UpdateAllButtonsEvent?.Invoke(this, EventArgs.Empty);
        }

        private bool Allow(string action)
        {
            return _actions.TryGetValue(action, out var a) && a.Can();
        }

        private void Run(string action)
        {
            if (Allow(action))
                _tree.Execute(_actions[action].Command);
        }

        public event EventHandler ClickEvent { add { } remove { } }
        public event EventHandler<ControlOpenEventArgs> OpenEvent;
        public event EventHandler UpdateAllButtonsEvent;

        public IGridViewContainer GridView
        {
            get { return null; }
        }

        public int GetCurrentCompositeEstimateCode
        {
            get { return 0; }
        }

        public ISelectedGridObject GetSelectedObject() { return null; }

        /// <summary>The rows of the folder shown (the browser reads no deleted row).</summary>
        public IList<DataRow> GetUnDeletedRows()
        {
            return _browser.Grid == null ? new List<DataRow>() : _browser.Children(_browser.Folder).ToList();
        }

        public bool HasChildren()
        {
            return _browser.Grid != null && _browser.CurrentKind != ZalviRix.Enums.FileSystemItems.Back && _browser.Children(_browser.CurrentId).Any();
        }

        public new bool Focus() { return _browser.Grid != null && _browser.Grid.Focus(); }
        public void SelectCurrentCell() { }

        public bool IsAllowExecuteHideShowCommand() { return _browser.Split != null; }
        public bool IsAllowExportToCommand() { return false; }
        public bool IsAllowPrintCommand() { return false; }
        public bool IsAllowExecuteRefresh() { return _browser.Grid != null; }
        public bool IsAllowExecuteRedo() { return false; }
        public bool IsAllowExecuteUndo() { return false; }
        public bool IsAllowExecuteFind() { return false; }
        public bool IsAllowExecuteDouble() { return false; }
        public bool IsAllowExecuteDelete() { return Allow("Delete"); }
        public bool IsAllowExecuteEdit() { return Allow("Edit"); }
        public bool IsAllowExecuteAddItem() { return Allow("AddItem"); }
        public bool IsAllowExecuteAddGroup() { return Allow("AddGroup"); }
        public bool IsAllowExecuteSelect() { return Allow("Select"); }
        public bool IsAllowExecuteOpenReadOnly() { return Allow("OpenReadOnly"); }
        public bool IsEnableDoubleCommand() { return false; }
        public bool IsEnableRedoCommand() { return false; }
        public bool IsEnableUndoCommand() { return false; }
        public bool IsEnableDeleteCommand() { return Allow("Delete"); }
        public bool IsEnableEditCommand(bool withChildren) { return Allow("Edit"); }

        public void ExecuteHideShowCommand() { _browser.Split.Panel1Collapsed = !_browser.Split.Panel1Collapsed; }
        public void ExecutePrintCommand() { }

        public void ExecuteWordWrapCommand(bool wrap)
        {
            if (_browser.Grid != null)
                _browser.Grid.DefaultCellStyle.WrapMode = wrap ? DataGridViewTriState.True : DataGridViewTriState.False;
        }

        public void ExecuteRefreshRows() { _browser.Reload(); }
        public void ExecuteRedo() { }
        public void ExecuteUndo() { }
        public void ExecuteFind() { }
        public void ExecuteDouble() { }
        public void ExecuteDelete() { Run("Delete"); }
        public void ExecuteEdit() { Run("Edit"); }
        public void ExecuteSelect() { Run("Select"); }
        public void ExecuteOpenReadOnly() { Run("OpenReadOnly"); }
        public void CreateNewRow() { }

        public void CreateNewEstimateRow(EnumCompositeEstimateRowType rowType)
        {
            Run(rowType == EnumCompositeEstimateRowType.GROUP ? "AddGroup" : "AddItem");
        }

        public void ExecuteMarkRow() { }
        public void ExecuteMarkAll() { }
        public void ExecuteUnMarkAll() { }
    }
}
