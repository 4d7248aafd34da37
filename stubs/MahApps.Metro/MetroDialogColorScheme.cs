// Stands in for the missing MahApps.Metro library: the colour schemes of the dialogs.
namespace MahApps.Metro.Controls
{
    public enum MetroDialogColorScheme
    {
        Theme,
        Accented,
        Inverted
    }
}
