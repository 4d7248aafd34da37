/*
 * Code-behind for the technical part pane; the constructor only loads its markup.
 */
using System.Windows.Controls;

namespace ArosLeader
{
	/// <summary>
	/// Interaction logic for TechnicalPartControl.xaml
	/// </summary>
	public partial class TechnicalPartControl : UserControl
	{
		public TechnicalPartControl()
		{
			InitializeComponent();
		}
	}
}
