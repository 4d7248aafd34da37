/*
 * Code-behind for the prices reference panel; the constructor only loads its markup.
 */
using System.Windows.Controls;

namespace ArosLeader
{
	/// <summary>
	/// Interaction logic for PriceReferenceControl.xaml
	/// </summary>
	public partial class PriceReferenceControl : UserControl
	{
		public PriceReferenceControl()
		{
			InitializeComponent();
		}
	}
}
