/*
 * The user's settings kept in the program's isolated storage, one file per setting.
 */
using System.IO;
using System.IO.IsolatedStorage;

namespace ArosLeader.ViewModel
{
    public static class IsolatedStorageSettings
    {
        public static void SaveSetting(string name, string value)
        {
            using (var store = IsolatedStorageFile.GetUserStoreForAssembly())
            using (var writer = new StreamWriter(store.CreateFile(name)))
                writer.Write(value);
        }
    }
}
