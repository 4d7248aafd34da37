/*
 * Extends the combo-box layer column for executors with a predicate that accepts every object it
 * is given: every row edits its executor with the drop-down list.
 */
using System.Windows;
using CaltabexCommonWpf;
using MellaTix.Column;
using TreeDataGridCommon;

namespace DraraLix.Column.ViewModel
{
    public class CvmExecutorLayerColumn : CvmComboBoxLayerColumn, IVmComboBoxLayerColumn
    {
        public CvmExecutorLayerColumn() : base(IsNeedComboBox)
        {
        }

        /// <summary>
        /// The argument is never read, so null or any other object yields true.
        /// </summary>
        static bool IsNeedComboBox(object o)
        {
            return true;
        }
    }
}
