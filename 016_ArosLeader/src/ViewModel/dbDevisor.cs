/*
 * What a reference's database command does: runs a procedure, or records a change of a table's row.
 */
namespace ArosLeader.ViewModel
{
    public enum dbDevisor
    {
        Exec,
        Change
    }
}
