using System.Runtime.Serialization;
using SettingsInterfaces.Configurator;
using System.IO;

// ReSharper disable once CheckNamespace
namespace EvroNix.Configurator
{
    [DataContract]
    internal class FolderPathOption : IFolderPathOption
    {
        private readonly bool _usePortable;
        private string _defaultValue = string.Empty;
        [DataMember(Order = 0)]
        public string Name { get; set; }
        private string _value = string.Empty;

        /// <summary>
        /// The saved form of Value: a folder inside the program's folder is written with %Portable%
        /// in its place and read back under the program's folder.
        /// </summary>
        [DataMember(Order = 1, Name = "Value")]
        private string SavedValue
        {
            get { return PortablePath(this._value); }
            set { this.Value = value; }
        }

        public string Value
        {
            get { return this._value; }
            set { this._value = (RelativeToAbsolute(value) ?? value); }
        }

        public string DefaultValue
        {
            get { return PortablePath(this._defaultValue); }
            set { this._defaultValue = (RelativeToAbsolute(value) ?? value); }
        }

        object SettingsInterfaces.IOption.Value
        {
            get { return this.Value; }
            set { this.Value = value as string; }
        }

        object SettingsInterfaces.IOption.DefaultValue
        {
            get { return this.DefaultValue; }
            set { this.DefaultValue = value as string; }
        }

        private static string CurrentExe
        {
            get { return System.AppDomain.CurrentDomain.BaseDirectory; }
        }//private static string CurrentExe

        private static string PortablePath(object badPath)
        {
            string ret = null;
            if(badPath != null)
            {
                string path = badPath.ToString();
                string[] portableRoots = new string[]
            {
                CurrentExe
            };
                string portablePath = path;
                foreach(string root in portableRoots)
                {
                    if(System.String.IsNullOrEmpty(portablePath))
                    {
                        break;
                    }//if(String.IsNullOrEmpty(portablePath))
                    else if(!(Path.GetFullPath(portablePath).ToLower() != Path.GetFullPath(root).ToLower()))
                    {
                        portablePath = "%Portable%";
                    }//if
                    else
                    {
                        try
                        {
                            portablePath = portablePath.Replace(Path.GetFullPath(root), "%Portable%");
                            continue;
                        }//try
                        catch(System.Exception ex)
                        {
                            #if DEBUG
                            System.Windows.MessageBox.Show(ex.Source + "\n" + ex.GetType() + "\n" + ex.ToString());
                            #endif
                        }//catch(System.Exception ex)
                    }//else
                }
                ret = portablePath;
            }//if(badPath != null)
            return ret;
        }

        private static string RelativeToAbsolute(string path)
        {
            string ret = null;
            if(path == null)
            {
            }//if(path == null)
            else
            {
                ret = path.Replace("%Portable%", CurrentExe);
            }//else
            return ret;
        }

        private static string Concatenate(string directory, string file)
        {
            if(directory == null)
            {
                return null;
            }
            if(file == null)
            {
                return directory;
            }
            return Path.Combine(directory, file);
        }

    }//internal class FolderPathOption
}//namespace EvroNix.Configurator
