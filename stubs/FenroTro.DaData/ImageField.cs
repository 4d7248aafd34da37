// Stands in for the missing FenroTro.DaData library: a binary (blob) column whose contents belong to
// the given type.
using System;
using System.Data;

namespace FenroTro.DaData
{
    public class ImageField : DatabaseStructureField
    {
        public ImageField(Type owner, string name, string caption, bool required, int size)
            : base(name, caption, DbType.Binary, required, size)
        {
            Owner = owner;
        }

        public Type Owner { get; }
    }
}
