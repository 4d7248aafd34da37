/*
 * Combo-box layer column that inherits all behavior from CvmComboBoxLayerColumn.
 */
using System.Runtime.CompilerServices;
using TreeDataGridCommon;

namespace PeldaVex.Column.ViewModel
{
	public class ShemaComboBoxLayerColumn : CvmComboBoxLayerColumn
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool NeedComboBox(object o)
		{
			return true;
		}
	}
}
