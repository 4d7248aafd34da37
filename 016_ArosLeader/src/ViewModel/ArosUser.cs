/*
 * The signed-in user's rights. The permission records live in the users' database, which is not
 * in the repository, so no record is found and every check refuses.
 */
namespace ArosLeader.ViewModel
{
    public static class ArosUser
    {
        public static bool HavePermissionRecord(PermissionsAccessType accessType, Permissions permission)
        {
            return false;
        }
    }
}
