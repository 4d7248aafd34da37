/*
 * Code-behind for the sections reference panel; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace ArosLeader
{
	/// <summary>
	/// Interaction logic for SectionsReferenceControl.xaml
	/// </summary>
	public partial class SectionsReferenceControl : UserControl
	{
		public SectionsReferenceControl()
		{
			InitializeComponent();
		}
	}
}
