/*
 * Extends a Guid-keyed dictionary of ColumnInfo with a format number and save and load calls, the
 * visible columns of each estimate grid view in order, and saving a whole ColumnInfoes store.
 */
using System;
using System.Collections.Generic;

namespace EvroNix.EstimateLocal.Columns
{
    public interface IColumnInfoDictionary : IDictionary<Guid, ColumnInfo>
    {
        int FormatVersion { get; }

        void Serialise();

        void Deserialise();

        void Serialize(ColumnInfoes columnInfoes);

        IEnumerable<IColumnInfo> BasicAndIndexesColumns { get; }

        IEnumerable<IColumnInfo> ResourceColumns { get; }

        IEnumerable<IColumnInfo> LetterRColumns { get; }

        IEnumerable<IColumnInfo> LetterRElectroColumns { get; }

        IEnumerable<IColumnInfo> ActSuaColumns { get; }
    }
}
