// Stands in for the missing CaltabexLib library: names of the reference tables; a name goes into SQL
// (string.Format, SQLString.Format) and to SQLTools as it is spelt.
namespace CaltabexLib.Data
{
    public sealed class DbTableName
    {
        public static readonly DbTableName ENDING = new DbTableName("ENDING");
        public static readonly DbTableName INDEXES = new DbTableName("INDEXES");
        public static readonly DbTableName INDEXREGIONS = new DbTableName("INDEXREGIONS");

        private readonly string _name;

        private DbTableName(string name)
        {
            _name = name;
        }

        public override string ToString() => _name;

        public static implicit operator string(DbTableName table) => table._name;
    }
}
