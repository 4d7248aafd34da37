/*
 * String extension methods that identify estimate tables by name. Each call uses reflection to
 * read the public static fields of the type objects exposed by UnrevealedFieldCompletedCommand,
 * and keeps nothing between calls. The table tests look for a ClassTable field with a matching
 * name. GetActId uses those tests to decide where an act id comes from. GetCommandType finds the
 * UndoRedoTableType registered for a table; a table outside the act tables has the Null kind.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using ArosCore.Interfaces.Records;
using CaltabexDatabase.Postgresql;
using UndoRedoCore;

namespace UndoRedoDatabase.Helper
{
    internal static class UndoRedoDatabaseHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsTheActTable(this string tableName)
        {
            // True only when tableName is exactly Act and a public static ClassTable field with
            // that name exists.
            var fieldList = UnrevealedFieldCompletedCommand.TableIdentifiersType.GetFields(BindingFlags.Static | BindingFlags.Public);
            var fieldEntity = Array.Find(fieldList, info =>
            {
                var value = info.GetValue(null) as ClassTable;
                return value != null && value.TableName == tableName && value.TableName == "Act";
            });
            return fieldEntity != null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAnyOfActTables(this string tableName)
        {
            var fieldList = UnrevealedFieldCompletedCommand.TableIdentifiersType.GetFields(BindingFlags.Static | BindingFlags.Public);
            var fieldEntity = Array.Find(fieldList, info =>
            {
                var value = info.GetValue(null) as ClassTable;
                // Contains here is ordinal and case-sensitive, so SubAct matches and Component
                // does not.
                return value != null && value.TableName == tableName && value.TableName.Contains("Act");
            });
            return fieldEntity != null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Guid GetActId(this string tableName, IEstimateRecord record, bool isAct)
        {
            // For the Act table, returns the record's own Id only when isAct is true, and
            // Guid.Empty otherwise.
            if (tableName.IsTheActTable())
            {
                return isAct ? record.Id : Guid.Empty; //Returns Null
            }
            return record.GetActId();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Guid GetActId(this string tableName, IEstimateRecord record)
        {
            // Act-table records always get Guid.Empty here, so
            // AddRecordBulkCollectionDatabaseCommandList puts them all in one act group.
            if (tableName.IsTheActTable())
            {
                return Guid.Empty; //Returns Null
            }
            return record.GetActId();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UndoRedoCommandType GetCommandType(this string tableName)
        {
            // Returns the command type of the first UndoRedoTableType field whose ClassTable has
            // this name, or the Null kind when no field matches.
            var fieldList = UnrevealedFieldCompletedCommand.TableUndoRedoType.GetFields(BindingFlags.Static | BindingFlags.Public);
            var fieldEntity = Array.Find(fieldList, info =>
            {
                var value = info.GetValue(null) as UndoRedoTableType;
                return value != null && value.ClassTable.TableName == tableName;
            });
            if (fieldEntity != null)
            {
                var value = fieldEntity.GetValue(null) as UndoRedoTableType;
                return value != null ? value.UndoRedoCommandType : UndoRedoCommandType.Null;
            }
            return UndoRedoCommandType.Null;
        }
    }
}
