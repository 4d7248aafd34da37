using MahApps.Metro.Controls;

namespace ArosBackup
{
	/// <summary>
	/// Interaction logic for DisplayBackupListWindow.xaml
	/// </summary>
	public partial class DisplayBackupListWindow : MetroWindow
	{
		public DisplayBackupListWindow()
		{
			InitializeComponent();
		}
	}
}
