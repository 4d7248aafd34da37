/*
 * The actions a permission record is kept for.
 */
namespace ArosLeader.ViewModel
{
    public enum Permissions
    {
        CoeffitientExport
    }
}
