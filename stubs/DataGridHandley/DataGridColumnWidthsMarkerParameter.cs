// Stands in for the missing DataGridHandley library: the parameter of the marker change that marks
// every row by its attribute value (the one the "select all" command is asked with).
namespace DataGridHandley
{
    public static class DataGridColumnWidthsMarkerParameter
    {
        public static object GetMarkerChangeParameter() => "FromAttributeValue";
    }
}
