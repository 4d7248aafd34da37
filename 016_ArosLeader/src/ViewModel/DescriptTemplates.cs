/*
 * The icons of the print servers by their tag. The image files are not in the repository, so no
 * server has an icon.
 */
using System.Windows.Media;

namespace ArosLeader.ViewModel
{
    public static class DescriptTemplates
    {
        public static ImageSource IconOfName(string tag)
        {
            return null;
        }
    }
}
