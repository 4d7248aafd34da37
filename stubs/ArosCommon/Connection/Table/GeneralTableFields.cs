// Stands in for the missing ArosCommon library: fields every table of the old databases has. The old schema is not in the
// repository: each constant holds its own name.
namespace ArosCommon.Connection.Table
{
    public static class GeneralTableFields
    {
        public const string Id_field = "Id";
        public const string Recid_field = "Recid";
        public const string Type_field = "Type";
    }
}
