// Stands in for the missing FenroTro.DaData library: a column as the structure descriptions build it.
using System.Data;

namespace FenroTro.DaData
{
    public class DatabaseStructureField : IDatabaseStructureField
    {
        public DatabaseStructureField(string name, string caption, DbType type, bool required,
            int size = 0, int precision = 0, object defaultValue = null, bool isKey = false)
        {
            Name = name;
            Caption = caption;
            Type = type;
            Required = required || isKey;
            Size = size;
            Precision = precision;
            DefaultValue = defaultValue;
            IsKey = isKey;
        }

        public string Name { get; }

        public string Caption { get; }

        public DbType Type { get; }

        public int Size { get; }

        public int Precision { get; }

        public bool Required { get; }

        public bool IsKey { get; }

        public object DefaultValue { get; }

        public bool UseNoLock { get; private set; }

        public IDatabaseStructureField SetUseNoLock()
        {
            UseNoLock = true;
            return this;
        }

        public override string ToString() => Name;
    }
}
