/*
 * Code-behind for the indexes reference panel; the constructor only loads its markup.
 */
using System.Windows.Controls;

namespace ArosLeader
{
	/// <summary>
	/// Interaction logic for IndexesReference.xaml
	/// </summary>
	public partial class IndexesReferenseControl : UserControl
	{
		public IndexesReferenseControl()
		{
			InitializeComponent();
		}
	}
}
