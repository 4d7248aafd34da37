using System.Windows.Controls;

namespace ArosBackup
{
	/// <summary>
	/// Interaction logic for BackupSettingsControl.xaml
	/// </summary>
	public partial class BackupSettingsControl : UserControl
	{
		public BackupSettingsControl()
		{
			InitializeComponent();
		}
	}
}
