/*
 * Code-behind for the executors reference panel; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace ArosLeader
{
	/// <summary>
	/// Interaction logic for ExecutorsReference.xaml
	/// </summary>
	public partial class ExecutorsReferenceControl : UserControl
	{
		public ExecutorsReferenceControl()
		{
			InitializeComponent();
		}
	}
}
