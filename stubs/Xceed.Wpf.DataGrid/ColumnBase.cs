// Stands in for Xceed DataGrid for WPF, which is not served: a grid column and the width it takes
// on screen, which the grid's layout sets.
using System.Windows;

namespace Xceed.Wpf.DataGrid
{
    public abstract class ColumnBase : DependencyObject
    {
        public double ActualWidth { get; set; }
    }
}
