/*
 * The program's reference-information operations, installed at start: the shared folder of the
 * documents is the configurator's InformPath, the user's own folder lies inside it; a document is
 * copied into either and started by the shell.
 */
using System;
using System.Diagnostics;
using System.IO;
using ArosProgram.Core;
using ZalviRix;

namespace ArosLeader
{
    public class InformOperations : ICaltabexInformOperations
    {
        public string GetRefDocDefaultPath()
        {
            var path = GlobalOptions.SystemProfile.InformDir;
            if (string.IsNullOrEmpty(path))
                throw new InvalidOperationException("Папка справочной информации не задана в настройках подключения.");
            return path;
        }

        /// <summary>The folder's name is made up: it is in no file of the repository.</summary>
        public string UsersInformPath => Path.Combine(GetRefDocDefaultPath(), "Пользовательские");

        public string GetShortcut(int type, string shortcut, bool isUsersFolder) =>
            Path.Combine(isUsersFolder ? UsersInformPath : GetRefDocDefaultPath(), shortcut);

        public string CopyFileToInformFolder(string filePath, bool inUsersFolder)
        {
            var target = GetShortcut(0, Path.GetFileName(filePath), inUsersFolder);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(filePath, target, true);
            return target;
        }

        public void DocumentStart(string path) => Process.Start(path);
    }
}
