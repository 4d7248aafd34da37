/*
 * Code-behind for the local estimate list panel; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace ArosLeader
{
	/// <summary>
	/// Interaction logic for LocalEstimateListControl.xaml
	/// </summary>
	public partial class LocalEstimateListControl : UserControl
	{
		public LocalEstimateListControl()
		{
			InitializeComponent();
		}
	}
}
