/*
 * The changes a screen made to rows of the program's database, to undo and redo: a step changes one
 * or more rows, each from the values of some of its columns before to those after, and undo or redo
 * writes each row's columns back as they were, or again as they became, through SQLTools.Connection.
 * A new row is kept as a step of its deleted mark (XDELETED), so undoing it hides it again.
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
        public class Change
        {
            public string Table;
            public Guid Id;
            public Dictionary<string, object> Before, After;
        }

        private readonly List<List<Change>> _history = new List<List<Change>>();
        private readonly List<List<Change>> _redo = new List<List<Change>>();
        // What the screen does once a step has been written (the id of its first row).
        private readonly Action<Guid> _changed;

        public RowChanges(Action<Guid> changed)
        {
            _changed = changed;
        }

        public bool CanUndo => _history.Count > 0;

        public bool CanRedo => _redo.Count > 0;

        /// <summary>
        /// The steps to undo (or to redo) as rows numbered from 1 (CODE_POS), the last made first,
        /// each by its first row's table and id.
        /// </summary>
        public DataTable History => Table(_history);

        public DataTable Redone => Table(_redo);

        private static DataTable Table(List<List<Change>> steps)
        {
            var table = new DataTable();
            table.Columns.Add("CODE_POS", typeof(long));
            table.Columns.Add("TABLE_NAME", typeof(string));
            table.Columns.Add("ID", typeof(Guid));
            for (int i = steps.Count - 1; i >= 0; i--)
                table.Rows.Add((long)(i + 1), steps[i][0].Table, steps[i][0].Id);
            return table;
        }

        /// <summary>
        /// Sets a row's column and keeps the change to undo, forgetting what was undone before.
        /// </summary>
        public void Apply(string table, Guid id, string column, object before, object after)
        {
            Apply(new Change { Table = table, Id = id, Before = new Dictionary<string, object> { { column, before } }, After = new Dictionary<string, object> { { column, after } } });
        }

        /// <summary>
        /// Writes the rows' values after the change as one step to undo, forgetting what was undone
        /// before.
        /// </summary>
        public void Apply(params Change[] step)
        {
            if (step.Length == 0) return;
            Done(step);
            foreach (var change in step)
                Set(change.Table, change.Id, change.After);
            _changed(step[0].Id);
        }

        /// <summary>
        /// Keeps as one step to undo changes already written.
        /// </summary>
        public void Done(params Change[] step)
        {
            if (step.Length == 0) return;
            _history.Add(step.ToList());
            _redo.Clear();
        }

        /// <summary>
        /// Writes a new row of the values given (with its ID, not deleted) and keeps its deleted mark
        /// as a step to undo.
        /// </summary>
        public void Insert(string table, Dictionary<string, object> values)
        {
            values["XDELETED"] = false;
            var columns = values.Keys.ToList();
            SQLTools.Connection.NonQuerySelect("INSERT INTO " + table + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")",
                columns.Select((c, i) => new { c, i }).ToDictionary(x => "@p" + x.i, x => values[x.c] ?? DBNull.Value), reader => 0);
            Done(new Change
            {
                Table = table, Id = (Guid)values["ID"],
                Before = new Dictionary<string, object> { { "XDELETED", true } }, After = new Dictionary<string, object> { { "XDELETED", false } }
            });
        }

        private void Set(string table, Guid id, Dictionary<string, object> values)
        {
            var parameters = values.Keys.Select((column, i) => new { column, name = "@p" + i }).ToList();
            SQLTools.Connection.NonQuerySelect("UPDATE " + table + " SET " + string.Join(", ", parameters.Select(p => p.column + " = " + p.name)) + " WHERE ID = @id",
                parameters.ToDictionary(p => p.name, p => values[p.column] ?? DBNull.Value).Concat(new[] { new KeyValuePair<string, object>("@id", id) })
                    .ToDictionary(p => p.Key, p => p.Value), reader => 0);
        }

        public void Undo()
        {
            Step(_history, _redo, change => change.Before);
        }

        public void Redo()
        {
            Step(_redo, _history, change => change.After);
        }

        private void Step(List<List<Change>> from, List<List<Change>> to, Func<Change, Dictionary<string, object>> values)
        {
            if (from.Count == 0) return;
            var step = from.Last();
            from.Remove(step);
            to.Add(step);
            foreach (var change in step)
                Set(change.Table, change.Id, values(change));
            _changed(step[0].Id);
        }
    }
}
