// Stands in for the missing ArosCommon library: fields of the old databases' estimate table. The old schema is not in the
// repository: each constant holds its own name.
namespace ArosCommon.Connection.Table
{
    public static class EstimateTableFields
    {
        public const string Type_field = "Type";
        public const string Parent_field = "Parent";
        public const string Type2_field = "Type2";
        public const string NumOrd_field = "NumOrd";
        public const string PositionID_field = "PositionID";
        public const string Prop_field = "Prop";
        public const string Name_field = "Name";
        public const string Coments_field = "Coments";
        public const string Text1_field = "Text1";
        public const string TuDA_field = "TuDA";
        public const string FloatValue_field = "FloatValue";
        public const string Konst_field = "Konst";
        public const string Sinteh_field = "Sinteh";
        public const string IntValue_field = "IntValue";
    }
}
