/*
 * What the local estimate layer does beneath its view models (they hold one and show its rows): the
 * rows of the estimate (sections, each with its lines), marking them through 019's MarkedCollection,
 * deleting rows, copying rows into 025's drag buffer and adding copies of the records a buffer holds
 * (paste, duplicate, drop), undoing and redoing, a quantity typed into a line, and saving. Every change is a
 * wrapped command of 051 (the model side here, the database side 050's bulk commands) on the
 * estimate's wrapper list over 050's command list, whose one transaction saving commits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArosCore.Classes;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;
using BriveTix;
using CaltabexDatabase.Postgresql;
using CaltabexDatabase.Postgresql.Estimate;
using CaltabexDatabase.Postgresql.Estimate.Insert;
using ElneRa;
using ElneRa.Interfaces;
using IxleDor;
using Npgsql;
using UndoRedoCore;
using UndoRedoDatabase;
using UndoRedoDatabase.AddCommands;
using UndoRedoDatabase.RemoveCommands;
using UndoRedoDatabase.UpdateCommands;
using UndoRedoWrapper;

namespace BelsaTia.ViewModel
{
    /// <summary>
    /// A row of the layer: a section or a line of one. Handle is what the marks hold for the row
    /// (its view model where there is one).
    /// </summary>
    public class LayerRow : IMarkType
    {
        public LayerRow(IEstimateRecord model, LayerRow section, int markType)
        {
            Model = model;
            Section = section;
            MarkType = markType;
            Handle = this;
        }

        public IEstimateRecord Model { get; private set; }

        public LayerRow Section { get; private set; }

        public List<LayerRow> Lines { get; } = new List<LayerRow>();

        public int MarkType { get; private set; }

        public IMarkType Handle { get; set; }
    }

    public class LocalEstimateLayer : IMarkableLayer
    {
        private readonly string _connectionString;

        public LocalEstimateLayer(IEstimateLocal estimate, string connectionString)
        {
            Estimate = estimate;
            _connectionString = connectionString;
            foreach (var section in estimate.Sections)
            {
                var row = new LayerRow(section, null, MarkTypes.MinSectionMarkType);
                foreach (var record in section.Records)
                    row.Lines.Add(new LayerRow(record, row, LineMarkType(record)));
                Sections.Add(row);
            }
            Marked = new MarkedCollection(this);
            UndoRedo = new UndoRedoWrapperCommandList(new UndoRedoDatabaseCommandList(connectionString));
        }

        public IEstimateLocal Estimate { get; private set; }

        public List<LayerRow> Sections { get; private set; } = new List<LayerRow>();

        public MarkedCollection Marked { get; private set; }

        public UndoRedoWrapperCommandList UndoRedo { get; private set; }

        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Changes not saved: a command that undo would revert.
        /// </summary>
        public bool IsChanged
        {
            get { return UndoRedo.CanUndo(); }
        }

        /// <summary>
        /// Raised after the rows change (a command, its undo or redo) and after saving.
        /// </summary>
        public event EventHandler Changed;

        private static int LineMarkType(IEstimateRecord record)
        {
            var resource = record as IEstimateResource;
            if (resource == null)
                return record is IEstimatePrice ? MarkTypes.PriceMarkType : MarkTypes.TextMarkType;
            return resource.ResourceType == ResourceType.Machinery ? MarkTypes.FreestandingMachineMarkType : MarkTypes.FreestandingMaterialMarkType;
        }

        /// <summary>
        /// Every row in order: each section, then its lines.
        /// </summary>
        public IEnumerable<LayerRow> Rows
        {
            get { return Sections.SelectMany(section => new[] { section }.Concat(section.Lines)); }
        }

        public LayerRow RowOf(IMarkType item)
        {
            return Rows.FirstOrDefault(row => row.Handle == item);
        }

        public IEnumerable<IMarkType> AllRecordsWithType(IMarkType type)
        {
            return Rows.Where(row => row.MarkType == type.MarkType).Select(row => row.Handle);
        }

        public IEnumerable<IMarkType> GetRangeWithType(IMarkType from, IMarkType to, IMarkType type)
        {
            var rows = Rows.ToList();
            int a = rows.FindIndex(row => row.Handle == from), b = rows.FindIndex(row => row.Handle == to);
            if (a < 0 || b < 0)
                return Enumerable.Empty<IMarkType>();
            return rows.Skip(Math.Min(a, b)).Take(Math.Abs(a - b) + 1).Where(row => row.MarkType == type.MarkType).Select(row => row.Handle);
        }

        /// <summary>
        /// Deletes the rows of the items (a section with its lines) from the estimate and from
        /// its tables, as one command.
        /// </summary>
        public void Delete(IEnumerable<IMarkType> items)
        {
            var rows = items.Select(RowOf).Where(row => row != null).ToList();
            var deleted = new HashSet<LayerRow>(rows.Concat(rows.SelectMany(row => row.Lines)));
            if (IsReadOnly || deleted.Count == 0)
                return;
            var before = Sections.ToDictionary(section => section, section => section.Lines.ToList());
            var after = Sections.Where(section => !deleted.Contains(section))
                .ToDictionary(section => section, section => section.Lines.Where(line => !deleted.Contains(line)).ToList());
            var model = new LayerModelCommand(() =>
            {
                Marked.UnMark(deleted.Select(row => row.Handle).ToList());
                SetRows(after);
            }, () => SetRows(before));
            Run("Удаление", model, new RemoveRecordBulkDatabaseCommandList(deleted.Select(row => row.Model).OrderBy(record => record is IEstimateSection)));
        }

        /// <summary>
        /// The buffer that copy fills and paste reads, shared by the layers of every estimate.
        /// </summary>
        public static LayerDragBuffer Clipboard { get; } = new LayerDragBuffer { FromClipboard = true };

        /// <summary>
        /// Puts the records of the items into the buffer: the sections (with their lines) and the
        /// lines whose section is not among them.
        /// </summary>
        public LayerDragBuffer Copy(IEnumerable<IMarkType> items, LayerDragBuffer buffer)
        {
            var rows = items.Select(RowOf).Where(row => row != null && row.Model is EstimateRecord).ToList();
            buffer.DragId = Estimate.Id;
            buffer.MarkType = rows.Select(row => row.MarkType).FirstOrDefault();
            buffer.Items = rows.Where(row => row.Section == null || !rows.Contains(row.Section)).Select(row => row.Model).ToList();
            return buffer;
        }

        /// <summary>
        /// Adds copies of the records (new ids) as one command: a section after the target's
        /// section (at the end without a target), with copies of its lines; a line into the
        /// target's section, after the target line (at the section's end when the target is the
        /// section). Lines have nowhere to go without a target: the user is told so.
        /// </summary>
        public void Insert(IEnumerable<IEstimateRecord> records, IMarkType target, string name)
        {
            var at = target == null ? null : RowOf(target);
            var section = at == null ? null : at.Section ?? at;
            var after = Sections.ToDictionary(row => row, row => row.Lines.ToList());
            var order = Sections.ToList();
            var added = new List<IEstimateRecord>();
            bool noSection = false;
            int sectionAt = section == null ? order.Count : order.IndexOf(section) + 1;
            int lineAt = section == null ? 0 : at == section ? section.Lines.Count : section.Lines.IndexOf(at) + 1;
            foreach (var record in (records ?? Enumerable.Empty<IEstimateRecord>()).OfType<EstimateRecord>())
            {
                if (record is EstimateSection source)
                {
                    var copy = new LayerRow(new EstimateSection { Name = source.Name, VolumeTableId = Estimate.Id }, null, MarkTypes.MinSectionMarkType);
                    added.Add(copy.Model);
                    after[copy] = source.Records.OfType<EstimateRecord>().Select(line => CopyLine(line, copy, added)).ToList();
                    order.Insert(sectionAt++, copy);
                }
                else if (section != null)
                    after[section].Insert(lineAt++, CopyLine(record, section, added));
                else
                    noSection = true;
            }
            if (noSection)
                Logger.LoggerHelpMethods.Dialoger?.InformationDialog("Строки сметы вставляются в раздел: выберите раздел или строку сметы.", null);
            if (IsReadOnly || added.Count == 0)
                return;
            var before = Sections.ToDictionary(row => row, row => row.Lines.ToList());
            var sections = order.ToDictionary(row => row, row => after[row]);
            var model = new LayerModelCommand(() => SetRows(sections), () => SetRows(before));
            Run(name, model, new AddRecordBulkCollectionDatabaseCommandList(added.OrderBy(record => !(record is IEstimateSection))
                .Select(record => new AddRecordCommandInfo(record, record.TableName))));
        }

        /// <summary>
        /// Adds the copies of what the shared buffer holds at the target.
        /// </summary>
        public void Paste(IMarkType target)
        {
            Insert(Clipboard.Items, target, "Вставка");
        }

        /// <summary>
        /// Adds copies of the items after the last of them.
        /// </summary>
        public void Duplicate(IEnumerable<IMarkType> items)
        {
            var records = Copy(items, new LayerDragBuffer()).Items;
            var last = Rows.LastOrDefault(row => records.Contains(row.Model));
            Insert(records, last == null ? null : last.Handle, "Дублирование");
        }

        private static LayerRow CopyLine(EstimateRecord line, LayerRow section, List<IEstimateRecord> added)
        {
            var copy = (EstimateRecord)line.GetPopulatedNewRecord();
            copy.Id = Guid.NewGuid();
            copy.VolumeTableId = section.Model.Id;
            added.Add(copy);
            return new LayerRow(copy, section, LineMarkType(copy));
        }

        /// <summary>
        /// A quantity typed into a resource line: 006 sets it from the text and passes it on to the
        /// line's main resources; the line's row takes the new value.
        /// </summary>
        public void SetQuantity(IMarkType item, string quantity)
        {
            var row = RowOf(item);
            var resource = row == null ? null : row.Model as IEstimateResource;
            if (IsReadOnly || resource == null)
                return;
            var old = resource.Quantity;
            var model = new LayerModelCommand(() => resource.ApplayFreestandingQuantity(quantity), () => resource.ApplayFreestandingQuantity(old));
            Run("Количество", model, new UpdateRecordBulkDatabaseCommandList(new IEstimateRecord[] { resource }));
        }

        private void Run(string name, IUndoRedoCommand model, IUndoRedoDatabaseCommand<NpgsqlTransaction> database)
        {
            UndoRedo.Add(new LayerWrapperCommand(name, model, database, OnChanged), true);
        }

        /// <summary>
        /// Puts the sections and their lines in the layer and in the estimate model; each record
        /// names the one before it (PreviousId), which the rows added or put back are written with.
        /// </summary>
        private void SetRows(Dictionary<LayerRow, List<LayerRow>> sections)
        {
            Estimate.Sections.Clear();
            foreach (var pair in sections)
            {
                pair.Key.Lines.Clear();
                pair.Key.Lines.AddRange(pair.Value);
                var section = (IEstimateSection)pair.Key.Model;
                section.Records.Clear();
                foreach (var line in pair.Value)
                    section.Records.Add(line.Model);
                Estimate.Sections.Add(section);
                Link(section.Records);
            }
            Sections = sections.Keys.ToList();
            Link(Estimate.Sections);
        }

        private static void Link(IEnumerable<IEstimateRecord> records)
        {
            Guid? previous = null;
            foreach (var record in records.OfType<EstimateRecord>())
            {
                record.PreviousId = previous;
                previous = record.Id;
            }
        }

        /// <summary>
        /// Hands the undo to 050's worker without waiting for it: the worker changes the model and
        /// hands the redraw to this thread.
        /// </summary>
        public bool Undo()
        {
            return UndoRedo.Undo();
        }

        /// <summary>
        /// Redoes the next command and waits for 050's worker: false when there was none or the
        /// database refused it (051 drops it then).
        /// </summary>
        public bool Redo()
        {
            var done = UndoRedo.UndoCommandNames().Count;
            return UndoRedo.Redo() && UndoRedo.SynchronizeDatabaseCommandList(false) && UndoRedo.UndoCommandNames().Count > done;
        }

        /// <summary>
        /// Commits the estimate's transaction; later changes go to a new one, with a new undo list.
        /// </summary>
        public void Save()
        {
            UndoRedo.SynchronizeDatabaseCommandList();
            var connection = UndoRedo.DatabaseCommandList.GetConnection();
            UndoRedo.DatabaseCommandList.GetTransaction().Commit();
            connection.Close();
            UndoRedo = new UndoRedoWrapperCommandList(new UndoRedoDatabaseCommandList(_connectionString));
            OnChanged();
        }

        /// <summary>
        /// Drops what was not saved (Save commits it), then closes 050's list.
        /// </summary>
        public void Close()
        {
            if (_closed)
                return;
            _closed = true;
            UndoRedo.SynchronizeDatabaseCommandList();
            UndoRedo.DatabaseCommandList.GetTransaction().Rollback();
            UndoRedo.DatabaseCommandList.Close();
        }

        private bool _closed;

        private void OnChanged()
        {
            var changed = Changed;
            if (changed != null)
                changed(this, EventArgs.Empty);
        }
    }
}
