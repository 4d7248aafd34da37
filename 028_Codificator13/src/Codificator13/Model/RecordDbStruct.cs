// The names of the grid's record columns: the text columns and the code-side columns they sort by
// in Codes mode, and the link and price columns that copying turns into plain links (AssignService).
namespace Codificator13.Model
{
    public static class RecordDbStruct
    {
        public const string _COL_NAME = "NAME";
        public const string _COL_TITL = "TITL";
        public const string _COL_DESCRIPTION = "DESCRIPTION";
        public const string _COL_DESRC = "DESRC";
        public const string _COL_COMMENTARY = "COMMENTARY";
        public const string _COL_COMRC = "COMRC";
        public const string _COL_HASCHILD = "HASCHILD";
        public const string _COL_METHID = "METHID";
        public const string _COL_MTHRC = "MTHRC";
        public const string _COL_OKPDID = "OKPDID";
        public const string _COL_ACTUAL = "ACTUAL";
        public const string _COL_LOC_ID = "LOC_ID";
        public const string _COL_LOC_RC = "LOC_RC";
        public const string _COL_EXP_ID = "EXP_ID";
        public const string _COL_PRICE = "PRICE";
        public const string _COL_MEDIUM = "MEDIUM";
        public const string _COL_MINIMUM = "MINIMUM";
        public const string _COL_MAXIMUM = "MAXIMUM";
    }
}
