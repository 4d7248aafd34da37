/*
 * Code-behind for the local estimate list panel: it hosts the list's grid control over its tree
 * browser (WinForms controls) in its WindowsFormsHost.
 */
using System.Windows;
using System.Windows.Controls;
using ArosLeader.ViewModel;

namespace ArosLeader
{
	/// <summary>
	/// Interaction logic for LocalEstimateListControl.xaml
	/// </summary>
	public partial class LocalEstimateListControl : UserControl
	{
		public LocalEstimateListControl()
		{
			InitializeComponent();
		}

		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			var list = e.NewValue as LocalEstimateListWindow;
			Host.Child = list == null ? null : list.View;
		}
	}
}
