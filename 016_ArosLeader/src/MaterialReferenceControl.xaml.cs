/*
 * Code-behind for the materials reference panel; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace ArosLeader
{
	/// <summary>
	/// Interaction logic for MaterialReferenceControl.xaml
	/// </summary>
	public partial class MaterialReferenceControl : UserControl
	{
		public MaterialReferenceControl()
		{
			InitializeComponent();
		}
	}
}
