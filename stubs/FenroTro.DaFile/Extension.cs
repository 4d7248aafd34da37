// Stands in for the missing FenroTro.DaFile library: changing a file name's extension.
namespace FenroTro.DaFile
{
    public static class Extension
    {
        /// <summary>The path with its extension replaced; an empty extension removes it, dot included.</summary>
        public static string Change(string path, string extension)
        {
            return System.IO.Path.ChangeExtension(path, string.IsNullOrEmpty(extension) ? null : extension);
        }
    }
}
