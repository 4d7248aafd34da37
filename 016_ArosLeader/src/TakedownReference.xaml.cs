/*
 * Code-behind for the takedown reference panel; the constructor only loads its markup.
 */
using System.Windows.Controls;

namespace ArosLeader
{
	/// <summary>
	/// Interaction logic for TakedownReference.xaml
	/// </summary>
	public partial class TakedownReference : UserControl
	{
		public TakedownReference()
		{
			InitializeComponent();
		}
	}
}
