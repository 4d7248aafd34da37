// Stands in for the missing ArosCommon library: the old databases' estimate table. The old schema is not in the repository:
// the constant holds its own name.
namespace ArosCommon.Connection.Table
{
    public static class EstimateTable
    {
        public const string TableName = "Estimate";
    }
}
