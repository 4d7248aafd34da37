// Stands in for the missing FenroTro.DaFile library: joining folder paths and making sure a folder exists.
namespace FenroTro.DaFile
{
    public static class Directory
    {
        public static string Concatenate(string folder, string name)
        {
            return System.IO.Path.Combine(folder, name);
        }

        /// <summary>Creates the folder (and its parents) when it is missing.</summary>
        public static void Check(string folder)
        {
            System.IO.Directory.CreateDirectory(folder);
        }
    }
}
