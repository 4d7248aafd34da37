/*
 * The program-wide images by file name: the files of the Images folder beside the program (only
 * blank placeholders are in the repository), each loaded as an image on demand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ArosLeader.ViewModel
{
    public static class GlobalCommonData
    {
        private static readonly string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images");

        public static IEnumerable<string> Images
        {
            get { return Directory.Exists(Folder) ? Directory.GetFiles(Folder).Select(Path.GetFileName) : new string[0]; }
        }

        public static ImageSource GetImage(string file)
        {
            return file == null ? null : new BitmapImage(new Uri(Path.Combine(Folder, file)));
        }
    }
}
