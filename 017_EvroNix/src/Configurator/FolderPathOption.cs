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

        [DataMember(Order = 1)]
        public string Value
        {
            get { return PortablePath(this._value); }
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
                string str = badPath.ToString();
                string[] strArray = new string[]
            {
                CurrentExe
            };
                string str2 = str;
                foreach(string str3 in strArray)
                {
                    if(System.String.IsNullOrEmpty(str2))
                    {
                        break;
                    }//if(String.IsNullOrEmpty(str2))
                    else if(!(Path.GetFullPath(str2).ToLower() != Path.GetFullPath(str3).ToLower()))
                    {
                        str2 = "%Portable%";
                    }//if
                    else
                    {
                        try
                        {
                            str2 = str2.Replace(Path.GetFullPath(str3), "%Portable%");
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
                ret = str2;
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
                string str = path.Replace("%Portable%", CurrentExe);
                ret = str;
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
