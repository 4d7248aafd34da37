// Stands in for the missing MahApps.Metro library: the look of the dialogs a MetroWindow shows.
namespace MahApps.Metro.Controls
{
    public class MetroDialogSettings
    {
        public MetroDialogColorScheme ColorScheme { get; set; }
    }
}
