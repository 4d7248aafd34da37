/*
 * The other half of ConfiguratorSettingsList: the folder of its XML file and of the grid column
 * files, the program's own folder (the one FolderPathOption calls %Portable%). It ends with a
 * separator, so a file name is simply appended.
 */
namespace EvroNix.Configurator
{
	public partial class ConfiguratorSettingsList
	{
		public static string DefaultXmlPath
		{
			get { return System.AppDomain.CurrentDomain.BaseDirectory; }
		}
	}
}
