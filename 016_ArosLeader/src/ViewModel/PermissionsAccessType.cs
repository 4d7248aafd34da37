/*
 * The kind of access a permission record grants.
 */
namespace ArosLeader.ViewModel
{
    public enum PermissionsAccessType
    {
        EditAccessType
    }
}
