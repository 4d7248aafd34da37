// Stands in for the missing DaNet25f library: the connection cover of the year (MS SQL Server)
// database. It is a FenroTro.DaData cover too, which 058 casts it to for its queries.
namespace DaNet25f.Data
{
    public interface IConnectionCover : FenroTro.DaData.IConnectionCover
    {
    }
}
