/*
 * An image read from a file as a WPF image; a missing file gives no image.
 */
using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ArosLeader.ViewModel
{
    public class ArosWpfImager
    {
        public Uri Uri { get; set; }

        public ImageSource WpfImage
        {
            get
            {
                var path = Uri.IsAbsoluteUri ? Uri.LocalPath : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Uri.OriginalString);
                return File.Exists(path) ? new BitmapImage(new Uri(path)) : null;
            }
        }
    }
}
