/*
 * Code-behind for the formulas reference panel; the constructor only loads its markup.
 */
using System.Windows.Controls;

namespace ArosLeader
{
	/// <summary>
	/// Interaction logic for FormuldaReference.xaml
	/// </summary>
	public partial class FormuldaReferenceControl : UserControl
	{
		public FormuldaReferenceControl()
		{
			InitializeComponent();
		}
	}
}
