// Stands in for the missing TreeDataGridCommon library: the rule by which the tree grid lets a cell
// of a provider's column be edited. It takes no WPF type.
using System;
using System.ComponentModel;

namespace TreeDataGridCommon
{
    public static class EditableCells
    {
        /// <summary>
        /// True where the column has an editing path, does not refuse the row, and the row has a
        /// writable property under that path (a path through other objects is left to its binding).
        /// </summary>
        public static bool CanEdit(object row, string editingPath, Func<object, bool> isReadOnly)
        {
            if (row == null || string.IsNullOrEmpty(editingPath) || (isReadOnly != null && isReadOnly(row)))
                return false;
            if (editingPath.Contains("."))
                return true;
            var property = TypeDescriptor.GetProperties(row).Find(editingPath, false);
            return property != null && !property.IsReadOnly;
        }
    }
}
