// Stands in for the missing ArosFIND_Folder library: the names the user-folder dialogs share (the values are
// not in the repository: these are made up).
namespace ArosFIND_Folder_UsersFolder
{
    public static class Constants
    {
        public const string nameIdParentColumnGroupFolder = "ID_PARENT";
        public const string nameTypeUserGroupF = "USER_GROUP_F";
    }
}
