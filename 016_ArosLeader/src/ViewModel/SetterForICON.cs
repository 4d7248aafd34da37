/*
 * The icons of the common coefficients reference, one per kind. The image files are not in the
 * repository, so both are blank placeholders.
 */
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ArosLeader.ViewModel
{
    public static class SetterForICON
    {
        public static ImageSource CoeffitientIconWithLines
        {
            get { return Blank(); }
        }

        public static ImageSource CoeffitientIconWithoutLines
        {
            get { return Blank(); }
        }

        private static ImageSource Blank()
        {
            return BitmapSource.Create(16, 16, 96, 96, PixelFormats.Bgra32, null, new byte[16 * 16 * 4], 16 * 4);
        }
    }
}
