/*
 * One saved column of a grid view as a column provider reads it: the field that names the column,
 * its caption, whether its cells may be edited, its width and whether it is frozen (null when the
 * setting says nothing).
 */
using System.Windows.Controls;

namespace EvroNix.EstimateLocal.Columns
{
    public interface IColumnInfo
    {
        string FieldName { get; }

        string CaptionFormatted { get; }

        bool AllowEdit { get; }

        DataGridLength Width { get; }

        bool? IsFrozen { get; }
    }
}
