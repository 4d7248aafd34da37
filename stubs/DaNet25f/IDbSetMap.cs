// Stands in for the missing DaNet25f library: how the rows of a table become the items of a DbSet.
using System.Data;

namespace DaNet25f.Data
{
    public interface IDbSetMap<TItem>
    {
        /// <summary>The table the items are read from.</summary>
        string Table { get; }

        TItem Read(DataRow row);
    }
}
