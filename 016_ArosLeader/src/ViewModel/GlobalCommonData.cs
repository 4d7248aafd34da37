/*
 * The program-wide images by file name. The image files are not in the repository, so there is no
 * image name and no image.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace ArosLeader.ViewModel
{
    public static class GlobalCommonData
    {
        public static IEnumerable<string> Images
        {
            get { return new string[0]; }
        }

        public static ImageSource GetImage(string file)
        {
            return null;
        }
    }
}
