/*
 * Combo-box layer column that inherits all behavior from CvmComboBoxLayerColumn; its NeedComboBox
 * test (every row) says where the drop-down list edits the cell.
 */
using System.Runtime.CompilerServices;
using TreeDataGridCommon;

namespace PeldaVex.Column.ViewModel
{
	public class ShemaComboBoxLayerColumn : CvmComboBoxLayerColumn
	{
		public ShemaComboBoxLayerColumn() : base(NeedComboBox)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool NeedComboBox(object o)
		{
			return true;
		}
	}
}
