// Stands in for the missing ArosReplication library: the column that stamps when a reference row
// was last changed (058 selects changed rows by "updatestamp").
namespace ArosReplication
{
    public static class ArosRepl
    {
        public const string UpdTimeFld = "updatestamp";
    }
}
