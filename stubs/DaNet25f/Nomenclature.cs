// Stands in for the missing DaNet25f library: fixed values of the reference books.
using System;
using System.Collections.Generic;

namespace DaNet25f.Data
{
    public static class Nomenclature
    {
        public static class Null
        {
            public static class SECTION
            {
                /// <summary>Description of the empty section (an estimate without sections).</summary>
                public const string CLASSIC = "Классический";
            }
        }

        public static class IDRRef
        {
            /// <summary>The reference (_IDRRef) of the estimate type system whose code is given; Guid.Empty when none.</summary>
            public static Guid TypeSystemListItem(int typeSystem)
            {
                var table = YearDbHelper.ExecuteAsTable("SELECT [_IDRRef] FROM [_Reference384] WHERE [_Code] = @code",
                    new Dictionary<string, object> { { "@code", typeSystem } });
                return table.Rows.Count == 0 ? Guid.Empty : DataConvert.ParseGuid(table.Rows[0][0]);
            }
        }
    }
}
