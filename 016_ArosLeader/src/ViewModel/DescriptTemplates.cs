/*
 * The icons of the print servers by their tag (all, rtf, excel): the print server icons 005 holds
 * (VelraTro's VmPrintServerToImageSourceConverter); an unknown tag has no icon.
 */
using System;
using System.Globalization;
using System.Windows.Media;
using VelraTro;

namespace ArosLeader.ViewModel
{
    public static class DescriptTemplates
    {
        public static ImageSource IconOfName(string tag)
        {
            VmPrintServer server;
            if (!Enum.TryParse(tag, true, out server) || !Enum.IsDefined(typeof(VmPrintServer), server))
                return null;
            return (ImageSource)new VmPrintServerToImageSourceConverter().Convert(server, typeof(ImageSource), null, CultureInfo.InvariantCulture);
        }
    }
}
