// Stands in for the missing FenroTro.DaData library: one open database connection with the SQL
// helpers the parts call on it. Parameters travel as name -> value; results are read through the
// reader the callback gets.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace FenroTro.DaData
{
    public interface IConnectionCover : IDisposable
    {
        IReaderCover GetReader(string sql);

        DataTable Query(string sql);

        void Execute(string sql);

        /// <summary>Rows touched by the last Execute.</summary>
        int LastAffectedRows { get; }

        bool HasTable(string table);

        T SimpleSelect<T>(string sql, Func<DbDataReader, T> read);

        T SimpleSelect<T>(string sql, Dictionary<string, object> parameters, Func<DbDataReader, T> read);

        T NonQuerySelect<T>(string sql, Dictionary<string, object> parameters, Func<DbDataReader, T> read);

        /// <summary>Loads the field's rows of the table for BindViewTable; false when that fails.</summary>
        bool SelectRows(string field, string table);

        void BindViewTable(DataView view);

        int? TryGetFolder(Guid id);

        void InsertEstimateRecord(int? folder, string type, Dictionary<string, object> values);

        /// <summary>Makes the schemas, tables, indexes and views of the description that the base lacks.</summary>
        void CreateStructure(IDatabaseStructure structure);
    }
}
