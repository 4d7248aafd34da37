// Stands in for the missing DaNetAros library: what a statement run through Execute reports.
namespace DaNetAros
{
    public class DbExecuteResult
    {
        public DbExecuteResult(int recordsAffected)
        {
            RecordsAffected = recordsAffected;
        }

        /// <summary>The rows the statement touched (-1 for a statement that touches none).</summary>
        public int RecordsAffected { get; }
    }
}
