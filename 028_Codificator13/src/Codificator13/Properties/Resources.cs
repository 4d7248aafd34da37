// The texts of the container's routed commands (ContainerCommands). The part's resource file is
// not in the repository, so each text is its own name.
namespace Codificator13.Properties
{
    internal static class Resources
    {
        internal static string ToUpCommandText => nameof(ToUpCommandText);
        internal static string OpenFolderCommandText => nameof(OpenFolderCommandText);
        internal static string TechPartCommandText => nameof(TechPartCommandText);
        internal static string AddGroupCommandText => nameof(AddGroupCommandText);
        internal static string AddItemCommandText => nameof(AddItemCommandText);
        internal static string EditObjectCommmandText => nameof(EditObjectCommmandText);
        internal static string DeleteCommandText => nameof(DeleteCommandText);
        internal static string CopyCommandText => nameof(CopyCommandText);
        internal static string AddItemToClipboardCommandText => nameof(AddItemToClipboardCommandText);
        internal static string CopyToClipboardCommandText => nameof(CopyToClipboardCommandText);
        internal static string SaveCommandText => nameof(SaveCommandText);
        internal static string LoadCommandText => nameof(LoadCommandText);
        internal static string ImportArosW2kCommandText => nameof(ImportArosW2kCommandText);
        internal static string FindCommandTitle => nameof(FindCommandTitle);
        internal static string UndoCommandText => nameof(UndoCommandText);
        internal static string RedoCommandText => nameof(RedoCommandText);
        internal static string SetRegionCommandText => nameof(SetRegionCommandText);
        internal static string SetRegionAutoCommandText => nameof(SetRegionAutoCommandText);
        internal static string MarkAllCommandText => nameof(MarkAllCommandText);
        internal static string UnMarkAllCommandText => nameof(UnMarkAllCommandText);
        internal static string CommandCloseContainer => nameof(CommandCloseContainer);
        internal static string CommandSetAdminPrefix => nameof(CommandSetAdminPrefix);
        internal static string CommandAdminCopyName => nameof(CommandAdminCopyName);
    }
}
