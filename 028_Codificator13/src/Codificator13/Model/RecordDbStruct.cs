// The names of the grid's record columns: the text columns and the code-side columns they sort by
// in Codes mode.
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
    }
}
