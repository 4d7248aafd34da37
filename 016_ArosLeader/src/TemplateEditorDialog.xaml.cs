/*
 * Code-behind for a MahApps Metro template editor window; the constructor loads its markup.
 */
using MahApps.Metro.Controls;

namespace ArosLeader
{
	/// <summary>
	/// Interaction logic for TemplateEditorDialog.xaml
	/// </summary>
	public partial class TemplateEditorDialog : MetroWindow
	{
		public TemplateEditorDialog()
		{
			InitializeComponent();
		}
	}
}
