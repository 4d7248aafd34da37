/*
 * Extends a Guid-keyed dictionary of ColumnInfo with a format number and save and load calls.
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
    }
}
