// Stands in for the missing TreeDataGridCommon library: a layer column edited with a drop-down list.
// A subclass hands over the test that says for which rows the list is shown while editing.
using System;
using MellaTix.Column;

namespace TreeDataGridCommon
{
    public class CvmComboBoxLayerColumn : CvmLayerColumn, IVmComboBoxLayerColumn
    {
        public CvmComboBoxLayerColumn() : this(null) { }

        protected CvmComboBoxLayerColumn(Func<object, bool> needComboBoxInEditMode)
        {
            NeedComboBoxInEditMode = needComboBoxInEditMode ?? (row => true);
            NeedComboBoxInViewMode = row => false;
        }

        public Func<object, bool> NeedComboBoxInViewMode { get; }

        public Func<object, bool> NeedComboBoxInEditMode { get; }

        public bool InEditModeOnlySelect { get; set; }
    }
}
