// Stands in for the missing FenroTro.DaData library: the description of a database's structure
// (tables, fields, indexes) that a connection creates and alters its base by.
namespace FenroTro.DaData
{
    public interface IDatabaseStructure
    {
    }
}
