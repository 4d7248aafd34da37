/*
 * Manages reference documents. It resolves shortcuts, gives the user folder and a default path,
 * copies a file into the shared or the user folder, and starts a document from a path.
 */
namespace ZalviRix
{
    /// <summary>
    /// Операции со справочной информацией
    /// </summary>
    public interface ICaltabexInformOperations
    {
        string GetShortcut(int type, string shortcut, bool isUsersFolder);

        /// <summary>
        /// Путь к пользовательской папке справочной информации
        /// </summary>
        string UsersInformPath { get; }

        string CopyFileToInformFolder(string filePath, bool inUsersFolder);

        string GetRefDocDefaultPath();

        void DocumentStart(string path);
    }
}
