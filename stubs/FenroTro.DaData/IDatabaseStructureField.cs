// Stands in for the missing FenroTro.DaData library: one column of a described table.
using System.Data;

namespace FenroTro.DaData
{
    public interface IDatabaseStructureField
    {
        string Name { get; }

        string Caption { get; }

        DbType Type { get; }

        /// <summary>Length of a string, digits of a number, 0 when the type has none.</summary>
        int Size { get; }

        /// <summary>Digits after the point of a number.</summary>
        int Precision { get; }

        /// <summary>NOT NULL.</summary>
        bool Required { get; }

        /// <summary>The table's primary key.</summary>
        bool IsKey { get; }

        /// <summary>The value a new row takes, or null.</summary>
        object DefaultValue { get; }

        /// <summary>Reads of this column may skip locks (WITH (NOLOCK) on MS SQL Server).</summary>
        bool UseNoLock { get; }

        /// <summary>Marks the column UseNoLock and returns it.</summary>
        IDatabaseStructureField SetUseNoLock();
    }
}
