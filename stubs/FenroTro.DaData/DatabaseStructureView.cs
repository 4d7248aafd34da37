// Stands in for the missing FenroTro.DaData library: a described view, created from its SELECT.
namespace FenroTro.DaData
{
    public class DatabaseStructureView
    {
        public DatabaseStructureView(string name, string schemaName, string selectSql)
        {
            Name = name;
            SchemaName = schemaName;
            SelectSql = selectSql;
        }

        public string Name { get; }

        public string SchemaName { get; }

        public string SelectSql { get; }
    }
}
