/*
 * The changes a screen made to rows of the program's database, one column of one row each, to undo
 * and redo: each sets the column as it was, or again as it became, through SQLTools.Connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DaNet25f.Data;

namespace ArosLeader.ViewModel
{
    public class RowChanges
    {
        private class Change
        {
            public string Table, Column;
            public Guid Id;
            public object Before, After;
        }

        private readonly List<Change> _history = new List<Change>();
        private readonly List<Change> _redo = new List<Change>();
        // What the screen does once a row has been set (the id of the row).
        private readonly Action<Guid> _changed;

        public RowChanges(Action<Guid> changed)
        {
            _changed = changed;
        }

        public bool CanUndo => _history.Count > 0;

        public bool CanRedo => _redo.Count > 0;

        /// <summary>
        /// The changes to undo (or to redo) as rows numbered from 1 (CODE_POS), the last made first.
        /// </summary>
        public DataTable History => Table(_history);

        public DataTable Redone => Table(_redo);

        private static DataTable Table(List<Change> changes)
        {
            var table = new DataTable();
            table.Columns.Add("CODE_POS", typeof(long));
            table.Columns.Add("TABLE_NAME", typeof(string));
            table.Columns.Add("ID", typeof(Guid));
            for (int i = changes.Count - 1; i >= 0; i--)
                table.Rows.Add((long)(i + 1), changes[i].Table, changes[i].Id);
            return table;
        }

        /// <summary>
        /// Sets a row's column and keeps the change to undo, forgetting what was undone before.
        /// </summary>
        public void Apply(string table, Guid id, string column, object before, object after)
        {
            Set(table, id, column, after);
            _history.Add(new Change { Table = table, Id = id, Column = column, Before = before, After = after });
            _redo.Clear();
        }

        private void Set(string table, Guid id, string column, object value)
        {
            SQLTools.Connection.NonQuerySelect("UPDATE " + table + " SET " + column + " = @value WHERE ID = @id",
                new Dictionary<string, object> { { "@value", value ?? DBNull.Value }, { "@id", id } }, reader => 0);
            _changed(id);
        }

        public void Undo()
        {
            if (!CanUndo) return;
            var change = _history.Last();
            _history.Remove(change);
            _redo.Add(change);
            Set(change.Table, change.Id, change.Column, change.Before);
        }

        public void Redo()
        {
            if (!CanRedo) return;
            var change = _redo.Last();
            _redo.Remove(change);
            _history.Add(change);
            Set(change.Table, change.Id, change.Column, change.After);
        }
    }
}
