// Stands in for the missing TreeDataGridCommon library: the rows whose cells offer a list of values
// to choose from (the combo-box editors of 042 bind to EditableValues).
using System.Collections;

namespace TreeDataGridCommon.Columns
{
    public interface IJsonEntryBindingDataGridRows
    {
        IEnumerable EditableValues { get; }
    }
}
