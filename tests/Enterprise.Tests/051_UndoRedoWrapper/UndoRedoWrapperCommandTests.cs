// Tests of the wrapper commands of 051_UndoRedoWrapper: a model change and its database change run
// and revert as one step on the PostgreSQL command list, alone and as a named macro (049); a view
// change runs its redraw.
using System;
using System.Collections.Generic;
using Npgsql;
using UndoRedoCore;
using UndoRedoDatabase;
using UndoRedoWrapper;
using UndoRedoWrapper.Helper;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The wrapper tests check that one history entry changes both an in-memory model and the
    /// database table, and that one Undo reverts both.
    /// </summary>
    public class UndoRedoWrapperCommandTests
    {
        /// <summary>
        /// ModelAddCommand changes only an in-memory list, standing in for the model side of a
        /// wrapper.
        /// </summary>
        class ModelAddCommand : IUndoRedoCommand
        {
            readonly List<int> _model; readonly int _value;
            public ModelAddCommand(List<int> model, int value) { _model = model; _value = value; }
            public void Redo() { _model.Add(_value); }
            public void Undo() { _model.Remove(_value); }
            public UndoRedoCommandType CommandType() { return UndoRedoCommandType.Null; }
            public void RemoveAllActCommands() { }
            public void SetPostprocessingAction(Action postprocessingAction) { }
        }

        /// <summary>
        /// DatabaseAddCommand is the database side: it inserts or deletes its value in t051 in the
        /// list's transaction and reports UpdateRecords.
        /// </summary>
        class DatabaseAddCommand : UndoRedoDatabaseCommand<NpgsqlTransaction>
        {
            readonly int _value;
            public DatabaseAddCommand(int value) { _value = value; }
            public override void Redo() { Run("INSERT INTO t051 (v) VALUES (@v)"); }
            public override void Undo() { Run("DELETE FROM t051 WHERE v = @v"); }
            void Run(string sql)
            {
                var transaction = DatabaseCommandList.GetTransaction();
                var command = new NpgsqlCommand(sql, transaction.Connection, transaction);
                command.Parameters.AddWithValue("v", _value);
                command.ExecuteNonQuery();
            }
            public override UndoRedoCommandType CommandType() { return UndoRedoCommandType.UpdateRecords; }
            public override void RemoveAllActCommands() { }
        }

        class AddValueWrapperCommand : UndoRedoWrapperCommand<NpgsqlTransaction>
        {
            readonly List<int> _model; readonly int _value;
            public AddValueWrapperCommand(List<int> model, int value) : base(null, "add") { _model = model; _value = value; }
            /// <summary>
            /// Init hands the wrapper its pair of commands through out parameters: the model change
            /// and the database change for the same value.
            /// </summary>
            protected override void Init(out IUndoRedoCommand modelCommand, out IUndoRedoDatabaseCommand<NpgsqlTransaction> databaseCommand)
            {
                modelCommand = new ModelAddCommand(_model, _value);
                databaseCommand = new DatabaseAddCommand(_value);
            }
        }

        static int Count(UndoRedoDatabaseCommandList list)
        {
            // Select waits on Synchronize first, so the count includes every command the list has
            // queued.
            return UndoRedoDb.Select(list, "SELECT v FROM t051").Count;
        }

        [Fact]
        public void WrapperRunsAndRevertsModelAndDatabaseTogether()
        {
            var model = new List<int>();
            using (var list = new UndoRedoDatabaseCommandList(UndoRedoDb.ConnectionString))
            {
                UndoRedoDb.Execute(list, "CREATE TEMP TABLE t051 (v int)");
                var wrapper = new AddValueWrapperCommand(model, 7);

                list.Add(wrapper, true);
                Assert.Equal(1, Count(list));
                Assert.Equal(new[] { 7 }, model);
                // The wrapper reports UpdateRecords, the database command's type, not the model
                // command's Null.
                Assert.Equal(UndoRedoCommandType.UpdateRecords, wrapper.CommandType());

                list.Undo();
                Assert.Equal(0, Count(list));
                Assert.Empty(model);

                // The named macro holds two wrappers and is added to the list as a single entry.
                var macro = new MacroUndoRedoWrapperCommand<NpgsqlTransaction>("two");
                macro.Add(new AddValueWrapperCommand(model, 8));
                macro.Add(new AddValueWrapperCommand(model, 9));
                list.Add(macro, true);
                Assert.Equal(2, Count(list));
                Assert.Equal(new[] { 8, 9 }, model);
                Assert.Equal("two", macro.CommandName);
                // GetCommands gives back the model side and the database side of the whole macro
                // as two commands.
                macro.GetCommands(out var modelCommand, out var databaseCommand);
                Assert.Equal(UndoRedoCommandType.UpdateRecords, databaseCommand.CommandType());

                // One Undo removes both rows from t051.
                list.Undo();
                Assert.Equal(0, Count(list));
                // Running the model command's Redo alone adds 8 and 9 to the model again without
                // touching the database, so the two sides can be driven apart.
                modelCommand.Redo();
                Assert.Equal(new[] { 8, 9 }, model);
            }
        }

        [Fact]
        public void ViewChangeRunsItsPostprocessingOnRedoAndUndo()
        {
            var redraws = 0;
            // The action given to the view command counts redraws; the command changes no data.
            var command = new ChangeViewUndoRedoWrapperCommand(() => redraws++, "view");

            command.Redo();
            command.Undo();

            // Two redraws: one after Redo and one after Undo.
            Assert.Equal(2, redraws);
        }
    }
}
