/*
 * Records database edits so they can be undone and redone per control. An edit is announced for a
 * table and a record Guid, or an array of Guids, inside an IDbTransaction with BeginUpdate,
 * BeginInsert or BeginDelete, and is closed with Commit or Rollback for the same Guid or array.
 * BeginPackage, CommitPackage and RollbackPackage group several such edits. UndoEnabled and
 * RedoEnabled tell a control whether its history has a step, and Undo and Redo return the affected
 * Guid, and in one overload each its table, through out parameters.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ZalviRix
{
    public interface ICaltabexUndoRedoOperationsManager
    {
        /// <summary>
        /// Copies record id of table under newIdParent within the given transaction and returns the
        /// Guid of the copy. Later overloads add useDeleted and a destination table that may differ
        /// from the source.
        /// </summary>
        Guid CloneRecord(IxCaltabexUndoRedoControl formDestination, CommonTypes.Environment.Enums.Tables table, Guid id, Guid newIdParent, IDbTransaction transaction);
        Guid CloneRecord(IxCaltabexUndoRedoControl formDestination, CommonTypes.Environment.Enums.Tables table, Guid id, Guid newIdParent, IDbTransaction transaction, bool useDeleted);
        Guid CloneRecord(IxCaltabexUndoRedoControl formDestination, CommonTypes.Environment.Enums.Tables table, CommonTypes.Environment.Enums.Tables tableDestination, Guid id, Guid newIdParent, IDbTransaction transaction, bool useDeleted);
        /// <summary>
        /// Moves rather than copies, so both the source and the destination control are passed, and
        /// the record's Guid is returned.
        /// </summary>
        Guid MoveRecord(IxCaltabexUndoRedoControl formSource, IxCaltabexUndoRedoControl formDestination, CommonTypes.Environment.Enums.Tables table, Guid id, Guid newIdParent, IDbTransaction transaction);
        void BeginUpdate(IxCaltabexUndoRedoControl form, CommonTypes.Environment.Enums.Tables table, Guid id, IDbTransaction transaction);
        void BeginUpdate(IxCaltabexUndoRedoControl form, CommonTypes.Environment.Enums.Tables table, Guid[] id, IDbTransaction transaction);
        void BeginInsert(IxCaltabexUndoRedoControl form, CommonTypes.Environment.Enums.Tables table, Guid id, IDbTransaction transaction);
        void BeginInsert(IxCaltabexUndoRedoControl form, CommonTypes.Environment.Enums.Tables table, Guid[] id, IDbTransaction transaction);
        /// <summary>
        /// intoRecycleBin is passed at the start of the delete, so the choice is fixed before
        /// Commit or Rollback closes it.
        /// </summary>
        void BeginDelete(IxCaltabexUndoRedoControl form, CommonTypes.Environment.Enums.Tables table, Guid id, IDbTransaction transaction, bool intoRecycleBin);
        void BeginDelete(IxCaltabexUndoRedoControl form, CommonTypes.Environment.Enums.Tables table, Guid[] id, IDbTransaction transaction, bool intoRecycleBin);
        void Commit(Guid id);
        void Commit(Guid[] id);
        void Rollback(Guid id);
        void Rollback(Guid[] id);
        /// <summary>
        /// Opens a group of edits and reports through its bool whether one was started.
        /// CommitPackage or RollbackPackage then close the group.
        /// </summary>
        bool BeginPackage();
        void CommitPackage();
        void RollbackPackage();
        bool UndoEnabled(IxCaltabexUndoRedoControl form);
        bool RedoEnabled(IxCaltabexUndoRedoControl form);
        void UndoRedoClear(IxCaltabexUndoRedoControl form);
        /// <summary>
        /// Returns false when no step was taken. On true, id, and in the second overload also
        /// table, name the record the undone step touched.
        /// </summary>
        bool Undo(IxCaltabexUndoRedoControl form, out Guid id);
        bool Undo(IxCaltabexUndoRedoControl form, out Guid id, out CommonTypes.Environment.Enums.Tables table);
        bool Redo(IxCaltabexUndoRedoControl form, out Guid id);
        bool Redo(IxCaltabexUndoRedoControl form, out Guid id, out CommonTypes.Environment.Enums.Tables table);
    }
}
