/*
 * Code-behind for the machines reference panel; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace ArosLeader
{
	/// <summary>
	/// Interaction logic for MachineReferenseControl.xaml
	/// </summary>
	public partial class MachineReferenseControl : UserControl
	{
		public MachineReferenseControl()
		{
			InitializeComponent();
		}
	}
}
