/*
 * Describes how the program reaches its database. Two parallel field sets, prefixed Portable and
 * Server, each hold a user name, password, address, port and database name. Only the Portable set
 * also has a database path. Beside these options sit an IsPortable flag, State, an inform folder
 * path and read-only application identifiers. Methods build connection text from a database name
 * or a port, or from a restore source path or a dump output path.
 */
namespace SettingsInterfaces.Configurator
{
    public interface IDataBaseConnectionOptionContainer : IOptionContainer
    {
        IOption<bool> State { set; get; }

        IOption<bool> IsPortable { set; get; }

        IOption<string> PortableUserName { set; get; }

        IPasswordOption PortablePassword { set; get; }

        IOption<string> PortableIpAdress { set; get; }

        IOption<int> PortablePort { set; get; }

        IOption<string> PortableDataBaseName { set; get; }

        IFolderPathOption PortableDataBasePath { set; get; }

        IOption<string> ServerUserName { set; get; }

        IPasswordOption ServerPassword { set; get; }

        IOption<string> ServerIpAdress { set; get; }

        IOption<int> ServerPort { set; get; }

        IOption<string> ServerDataBaseName { set; get; }

        IFolderPathOption InformPath { set; get; }

        string ConnectionDbString { get; }

        string GetConnectionString(string databaseName);

        string GetConnectionString(int port);

        string PgRestoreConnectionString(string sourcePath);

        string PgpDumpConnectionString(string outputPath);

        string ApplicationName{ get; }

        string ApplicationId { get; }

        string ApplicationProcessId { get; }

        string PortableDataBasePullPath { get; }
    }
}
