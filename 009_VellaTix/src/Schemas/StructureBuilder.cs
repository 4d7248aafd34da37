/*
 * Builds a structure from the table classes that describe it. Each table class nested in a container
 * (MainTurbo, RbMain, ...) is made, registered on the structure under its Name (or its class name,
 * plus a suffix for the per-id tables), and every field slot it holds becomes a column: a slot its
 * initializer filled keeps that field; an empty one gets the type its column name stands for in
 * these layouts (ID the Guid key, ID_x a reference, XDELETED / IS_x flags, costs, dates, codes...).
 * An index slot covers the column it is named after (index_PARENT the parent reference, index_GROUP
 * parent and group flag, UNIQUE the pair of references or the unique code); a slot whose columns its
 * name does not show stays empty and makes no index. The slots are filled, so the table classes
 * hold the live fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using FenroTro.DaData;

namespace VellaTix.Schemas
{
    internal static class StructureBuilder
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Registers on da the table classes of container that include accepts (all when null), in
        /// the order they are declared, each name ending with suffix.
        /// </summary>
        internal static T Build<T>(T da, Type container, Func<Type, bool> include = null, string suffix = null)
            where T : DatabaseStructureParent
        {
            foreach (Type type in container.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
                if (typeof(TableParent).IsAssignableFrom(type) && !type.IsAbstract && (include == null || include(type)))
                    Register(da, (TableParent)Activator.CreateInstance(type, true), suffix);
            return da;
        }

        /// <summary>Registers on da the table classes given (made with their parameterless constructors).</summary>
        internal static T Build<T>(T da, IEnumerable<TableParent> tables) where T : DatabaseStructureParent
        {
            foreach (TableParent table in tables)
                Register(da, table, null);
            return da;
        }

        /// <summary>The table da registered for the table class type.</summary>
        internal static IDatabaseStructureTable Table(DatabaseStructureParent da, Type type)
        {
            return da.Tables.FirstOrDefault(t => t.Owner != null && t.Owner.GetType() == type);
        }

        /// <summary>The table of the table class type kept for one id, registered on first use.</summary>
        internal static IDatabaseStructureTable TableById(DatabaseStructureParent da, Type type, Guid id)
        {
            string suffix = Rb_Dir.GetSuffix(id);
            IDatabaseStructureTable table = da.Tables.FirstOrDefault(t => t.Owner != null && t.Owner.GetType() == type && t.Name.EndsWith(suffix));
            return table ?? Register(da, (TableParent)Activator.CreateInstance(type, true), suffix).Table;
        }

        private static TableParent Register(DatabaseStructureParent da, TableParent parent, string suffix)
        {
            Type type = parent.GetType();
            FieldInfo nameField = type.GetField("Name", Members);
            string path = nameField != null && nameField.FieldType == typeof(string) ? (string)nameField.GetValue(parent) : type.Name;
            string schema = da.DataSchemaName;
            int slash = path.LastIndexOf('/');
            if (slash >= 0)
            {
                schema = path.Substring(0, slash);
                path = path.Substring(slash + 1);
            }
            parent.Table = da.AddTable(path + suffix, schema, parent);

            FieldInfo[] slots = type.GetFields(Members);
            foreach (FieldInfo slot in slots)
            {
                if (slot.FieldType == typeof(IDatabaseStructureField))
                    slot.SetValue(parent, Column(parent.Table, (IDatabaseStructureField)slot.GetValue(parent) ?? Describe(slot.Name)));
                else if (slot.FieldType == typeof(Alvovio2011AcceleratorHelperFields))
                {
                    var helper = new Alvovio2011AcceleratorHelperFields(parent);
                    helper.CODE = Column(parent.Table, Describe("CODE"));
                    helper.NAME = Column(parent.Table, Describe("NAME"));
                    helper.FULLNAME = Column(parent.Table, Describe("FULLNAME"));
                    helper.TYPE = Column(parent.Table, Describe("TYPE"));
                    helper.FONT = Column(parent.Table, Describe("FONT"));
                    slot.SetValue(parent, helper);
                }
            }
            foreach (FieldInfo slot in slots.Where(s => s.FieldType == typeof(IDatabaseStructureIndex)))
            {
                IDatabaseStructureIndex index = (IDatabaseStructureIndex)slot.GetValue(parent) ?? Index(slot.Name, parent.Table);
                if (index == null)
                    continue;
                parent.Table.AddIndex(index);
                slot.SetValue(parent, index);
            }
            return parent;
        }

        /// <summary>The table's column of that name, added when it has none yet.</summary>
        private static IDatabaseStructureField Column(IDatabaseStructureTable table, IDatabaseStructureField field)
        {
            return table.FindField(field.Name) ?? table.AddField(field);
        }

        private static bool Is(string name, string pattern)
        {
            return Regex.IsMatch(name, "^(" + pattern + ")$", RegexOptions.IgnoreCase);
        }

        /// <summary>The column a field slot of that name stands for.</summary>
        internal static IDatabaseStructureField Describe(string name)
        {
            if (Is(name, "ID"))
                return new DatabaseStructureField(name, name, DbType.Guid, true, isKey: true);
            if (Is(name, "XDELETED"))
                return new DatabaseStructureField(name, name, DbType.Boolean, true, defaultValue: false);
            if (Is(name, "IS_.*|ISPARENT|FONT_BOLD|OCE_READY|SIGNED|AdressTheSame"))
                return new DatabaseStructureField(name, name, DbType.Boolean, false);
            if (Regex.IsMatch(name, "^(ID_|Id[A-Z]|ID[A-Z]$)") || Is(name, "UID|Idtable|TIE\\d*|COMPOSITE_SECTION"))
                return new DatabaseStructureField(name, name, DbType.Guid, false);
            if (Is(name, "(COST|SUMMA|BY_PRICE|BY_SECTION).*|PER|KOEFF|QUANTITY|[RM]_SALARY|MACHINE|MATERIAL|BASIC_MATERIAL|EQUIPMENT|TRANSPORT|[RM]_JOB|DIRECT_COST|GrossMass"))
                return new DatabaseStructureField(name, name, DbType.Double, false);
            if (Is(name, "(WHEN|DATE)_.*|DOCUMENT_DATE|UDATE|DATACREATE|DATABEGIN|DATAEND|WORKBEGIN|WORKEND"))
                return new DatabaseStructureField(name, name, DbType.DateTime, false);
            if (Is(name, "TICK"))
                return new DatabaseStructureField(name, name, DbType.Int64, false);
            if (Is(name, "TYPE|TYPE_.*|TypeSystem|REGION|NPP|NPP_FROM|FLOOR|YEAR|VERSION_NUMBER|[LH]VERSION|CHANGE_VERS|GRADE|INFO_TYPE|FORMULA_RESULT_.*|USERCOUNTER|FLAG|ACTIVE_STATE|FRESH_STATE|CargoClass|COGR"))
                return new DatabaseStructureField(name, name, DbType.Int32, false);
            if (Is(name, "DATA.*|CONTENT|DOCUMENT|COVER|AdditionalData"))
                return new DatabaseStructureField(name, name, DbType.Binary, false);
            if (Is(name, "S_DATE"))
                return new DatabaseStructureField(name, name, DbType.String, false, 10);
            if (Is(name, "INFO.*|COMMENT|DESCRIPTION|FULLNAME|FORMULA_TEXT|NOTECONTENT|AllDetails"))
                return new DatabaseStructureField(name, name, DbType.String, false);
            return new DatabaseStructureField(name, name, DbType.String, false, 255);
        }

        private static string Plain(string name)
        {
            return name.Replace("_", "").ToUpperInvariant();
        }

        /// <summary>The index an index slot of that name stands for, or null when its name does not show its columns.</summary>
        internal static IDatabaseStructureIndex Index(string member, IDatabaseStructureTable table)
        {
            string key = Regex.Replace(member, "^index_?", "", RegexOptions.IgnoreCase);
            bool unique = key.EndsWith("_U");
            if (unique)
                key = key.Substring(0, key.Length - 2);
            Func<string, IDatabaseStructureField> field = n => table.FindField(n);
            List<IDatabaseStructureField> columns;

            if (Is(key, "UNIQUE"))
            {
                unique = true;
                columns = field("CODE_UNIQUE") != null
                    ? new[] { "ID_PARENT", "TYPE_SYSTEM", "CODE_UNIQUE" }.Select(field).Where(f => f != null).ToList()
                    : table.Fields.Where(f => f.Type == DbType.Guid && !f.IsKey).ToList();
            }
            else if (Is(key, "GROUP"))
                columns = new[] { field("ID_PARENT"), field("IS_GROUP") }.Where(f => f != null).ToList();
            else
            {
                IDatabaseStructureField single = table.Fields.FirstOrDefault(f => Plain(f.Name) == Plain(key))
                    ?? field("ID_" + key)
                    ?? (Is(key, "PARENT") ? field("IdParent") ?? field("ID_S") : null);
                columns = single != null ? new List<IDatabaseStructureField> { single }
                    : table.Fields.Where(f => f.Name.StartsWith(key + "_", StringComparison.OrdinalIgnoreCase)).ToList();
            }
            return columns.Count == 0 ? null : new DatabaseStructureIndex(member, unique, columns.ToArray());
        }
    }
}
