// Stands in for the missing DataGridHandley library: whether no row has a marker yet.
namespace DataGridHandley
{
    public static class DataGridColumnWidthsMarker
    {
        public static bool NotFilled => VM_ColorAssigner.Markers.Count == 0;
    }
}
