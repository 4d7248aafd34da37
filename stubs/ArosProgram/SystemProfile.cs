// Stands in for the missing ArosProgram library: the database profile in use, read from the
// connection settings: the portable set or the server set, as IsPortable says.
using SettingsInterfaces.Configurator;

namespace ArosProgram.Core
{
    public class SystemProfile
    {
        private readonly IDataBaseConnectionOptionContainer _settings;

        public SystemProfile(IDataBaseConnectionOptionContainer settings)
        {
            _settings = settings;
        }

        private bool IsPortable { get { return _settings.IsPortable.Value; } }

        public string UserName { get { return IsPortable ? _settings.PortableUserName.Value : _settings.ServerUserName.Value; } }

        public string Password { get { return IsPortable ? _settings.PortablePassword.Value : _settings.ServerPassword.Value; } }

        public string IpServerAdress { get { return IsPortable ? _settings.PortableIpAdress.Value : _settings.ServerIpAdress.Value; } }

        public int IpServerPort { get { return IsPortable ? _settings.PortablePort.Value : _settings.ServerPort.Value; } }

        public string DataBaseName { get { return IsPortable ? _settings.PortableDataBaseName.Value : _settings.ServerDataBaseName.Value; } }

        public string PortableDataBasePath { get { return _settings.PortableDataBasePath.Value; } }

        /// <summary>
        /// The reference books' database in use, named in full: server, port and database.
        /// </summary>
        public string RefbooksCurrentMonthFullName
        {
            get { return string.Format("{0}:{1}/{2}", IpServerAdress, IpServerPort, DataBaseName); }
        }

        public string InformDir { get { return _settings.InformPath.Value; } }

        public string ToStringUser()
        {
            return IsPortable ? "Локальная база данных" : "База данных на сервере";
        }
    }
}
