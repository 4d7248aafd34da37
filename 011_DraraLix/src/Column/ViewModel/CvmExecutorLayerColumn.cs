/*
 * Extends the combo-box layer column for executors with a predicate that accepts every object it
 * is given.
 */
using System.Windows;
using CaltabexCommonWpf;
using DraraLix.FormStructure;
using DraraLix.FormStructure.EventAdders;
using DraraLix.Line.ViewModel;
using DraraLix.Model;
using MellaTix.Column;
using TreeDataGridCommon;

namespace DraraLix.Column.ViewModel
{
    public class CvmExecutorLayerColumn : CvmComboBoxLayerColumn, IVmComboBoxLayerColumn
    {
        /// <summary>
        /// The argument is never read, so null or any other object yields true.
        /// </summary>
        static bool IsNeedComboBox(object o)
        {
            return true;
        }
    }
}
