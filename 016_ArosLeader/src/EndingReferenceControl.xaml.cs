/*
 * Code-behind for the endings reference panel; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace ArosLeader
{
	/// <summary>
	/// Interaction logic for EndingReferenceControl.xaml
	/// </summary>
	public partial class EndingReferenceControl : UserControl
	{
		public EndingReferenceControl()
		{
			InitializeComponent();
		}
	}
}
