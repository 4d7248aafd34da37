/*
 * The other half of TableParent: the parameterless constructor the table classes use, and the static
 * builders their field initializers call (AddField*, IMAGE, INDEX_ADD, AladdinString). A table class
 * made this way is registered on a structure by Schemas.StructureBuilder, which then adds the
 * fields it holds.
 */
using System.Data;
using System.Text.RegularExpressions;
using FenroTro.DaData;

namespace VellaTix
{
    internal partial class TableParent
    {
        internal TableParent()
        {
        }

        /// <summary>
        /// Name of the registered table; table classes that name themselves hide it with their own
        /// Name field.
        /// </summary>
        internal string Name
        {
            get { return Table == null ? null : Table.Name; }
        }

        /// <summary>
        /// Resolves the placeholders of a table path: {$TableName_X} and {$X} become X, so
        /// "{$Arosbase}/S_PATH" is the table S_PATH in the schema Arosbase.
        /// </summary>
        internal static string AladdinString(string path)
        {
            return Regex.Replace(path, @"\{\$(?:TableName_)?(\w+)\}", "$1");
        }

        internal static IDatabaseStructureField FieldID()
        {
            return new DatabaseStructureField("ID", "Идентификатор в базе данных", DbType.Guid, true, isKey: true);
        }

        /// <summary>
        /// Key kept as a code of the given length; codeMask is the engine's pattern for generating
        /// it, the column itself is plain text.
        /// </summary>
        internal static IDatabaseStructureField FieldIDCodeGenerate(int size, string codeMask)
        {
            return new DatabaseStructureField("ID", "Идентификатор в базе данных", DbType.String, true, size, isKey: true);
        }

        internal static IDatabaseStructureField AddFieldID(string name, string caption, bool required)
        {
            return new DatabaseStructureField(name, caption, DbType.Guid, required);
        }

        internal static IDatabaseStructureField AddFieldGuid(string name, string caption, bool required)
        {
            return new DatabaseStructureField(name, caption, DbType.Guid, required);
        }

        internal static IDatabaseStructureField AddFieldString(string name, string caption, bool required, int size)
        {
            return new DatabaseStructureField(name, caption, DbType.String, required, size);
        }

        internal static IDatabaseStructureField AddFieldString(string name, string caption, bool required, int size, int precision, int scale)
        {
            return new DatabaseStructureField(name, caption, DbType.String, required, size);
        }

        internal static IDatabaseStructureField AddFieldBote(string name, string caption, bool required)
        {
            return new DatabaseStructureField(name, caption, DbType.Boolean, required);
        }

        internal static IDatabaseStructureField AddFieldBote(string name, string caption, bool required, bool defaultValue)
        {
            return new DatabaseStructureField(name, caption, DbType.Boolean, required, defaultValue: defaultValue);
        }

        internal static IDatabaseStructureField AddFieldDeleted(string name, string caption, bool required)
        {
            return AddFieldDeleted(name, caption, required, false);
        }

        internal static IDatabaseStructureField AddFieldDeleted(string name, string caption, bool required, bool defaultValue)
        {
            return new DatabaseStructureField(name, caption, DbType.Boolean, required, defaultValue: defaultValue);
        }

        internal static IDatabaseStructureField AddFieldInt32(string name, string caption, bool required, int size)
        {
            return new DatabaseStructureField(name, caption, DbType.Int32, required, size);
        }

        internal static IDatabaseStructureField AddFieldInt32(string name, string caption, bool required, int size, int precision)
        {
            return AddFieldInt32(name, caption, required, size);
        }

        internal static IDatabaseStructureField AddFieldDouble(string name, string caption, bool required, int size, int precision)
        {
            return new DatabaseStructureField(name, caption, DbType.Double, required, size, precision);
        }

        internal static IDatabaseStructureField AddFieldDateTime(string name, string caption, bool required)
        {
            return new DatabaseStructureField(name, caption, DbType.DateTime, required);
        }

        internal static IDatabaseStructureField IMAGE(bool required, string name, string caption)
        {
            return new DatabaseStructureField(name, caption, DbType.Binary, required);
        }

        internal static IDatabaseStructureIndex INDEX_ADD(string name, string caption, params IDatabaseStructureField[] fields)
        {
            return new DatabaseStructureIndex(name, false, fields);
        }
    }
}
