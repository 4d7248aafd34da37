/*
 * Code-behind for the main docking window panel; the constructor only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ArosLeader
{
	/// <summary>
	/// Логика взаимодействия для MainDockWindow.xaml
	/// </summary>
	public partial class MainDockWindowControl : UserControl
	{
		public MainDockWindowControl()
		{
			InitializeComponent();
		}
	}
}
