/*
 * Code-behind for the type systems reference panel; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace ArosLeader
{
	/// <summary>
	/// Interaction logic for TypeSystemReferenseControl.xaml
	/// </summary>
	public partial class TypeSystemReferenseControl : UserControl
	{
		public TypeSystemReferenseControl()
		{
			InitializeComponent();
		}
	}
}
