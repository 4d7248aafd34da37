/*
 * Holds two sets of database connection settings, a portable one and a server one, as serializable
 * options. It turns whichever set IsPortable selects into a connection string, or into
 * command-line arguments for restoring and dumping a database. InitDefaults fills any option left
 * null, both from the constructor and after deserialization, so the private accessors that pick
 * the active set can read .Value without null checks. A random id and the process id are computed
 * once in static fields and written into every connection string.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using SettingsInterfaces.Configurator;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace EvroNix.Configurator
{
	[DataContract]
	internal class DataBaseConnectionOptionContainer : IDataBaseConnectionOptionContainer
	{
		[DataMember(Order = 0)]
		public string Name { get; set; }

		public IEnumerable<SettingsInterfaces.IOption> Items
		{
			// Builds a new array on each read with thirteen options; InformPath is the one option
			// property left out of it.
			get { return new SettingsInterfaces.IOption[] { this.IsPortable, this.PortableUserName, this.PortablePassword, this.PortableIpAdress, this.PortablePort, this.PortableDataBaseName, this.PortableDataBasePath, this.ServerUserName, this.ServerPassword, this.ServerIpAdress, this.ServerPort, this.ServerDataBaseName, this.State }; }
		}//System.Collections.Generic.IEnumerable<SettingsInterfaces.IOption> Items

		[DataMember(Order = 1)]
		public SettingsInterfaces.IOption<bool> IsPortable { get; set; }

		[DataMember(Order = 2)]
		public SettingsInterfaces.IOption<string> PortableUserName { get; set; }

		[DataMember(Order = 3)]
		public IPasswordOption PortablePassword { get; set; }

		[DataMember(Order = 4)]
		public SettingsInterfaces.IOption<string> PortableIpAdress { get; set; }

		[DataMember(Order = 5)]
		public SettingsInterfaces.IOption<int> PortablePort { get; set; }

		[DataMember(Order = 6)]
		public SettingsInterfaces.IOption<string> PortableDataBaseName { get; set; }

		[DataMember(Order = 7)]
		public IFolderPathOption PortableDataBasePath { get; set; }

		[DataMember(Order = 8)]
		public IFolderPathOption InformPath { get; set; }

		[DataMember(Order = 9)]
		public SettingsInterfaces.IOption<string> ServerUserName { get; set; }

		[DataMember(Order = 10)]
		public IPasswordOption ServerPassword { get; set; }

		[DataMember(Order = 11)]
		public SettingsInterfaces.IOption<string> ServerIpAdress { get; set; }

		[DataMember(Order = 12)]
		public SettingsInterfaces.IOption<int> ServerPort { get; set; }

		[DataMember(Order = 13)]
		public SettingsInterfaces.IOption<string> ServerDataBaseName { get; set; }

		[DataMember(Order = 14)]
		public SettingsInterfaces.IOption<bool> State { get; set; }

		public DataBaseConnectionOptionContainer()
		{
			InitDefaults();
		}

		/// <summary>
		/// Creates the options the data lacked: both sets reach 127.0.0.1:5432, and the portable
		/// set is in use.
		/// </summary>
		private void InitDefaults()
		{
			if (IsPortable == null) IsPortable = new Option<bool>("IsPortable", true);
			if (PortableUserName == null) PortableUserName = new Option<string>("PortableUserName", "");
			if (PortablePassword == null) PortablePassword = new PasswordOption("PortablePassword", "");
			if (PortableIpAdress == null) PortableIpAdress = new Option<string>("PortableIpAdress", "127.0.0.1");
			if (PortablePort == null) PortablePort = new Option<int>("PortablePort", 5432);
			if (PortableDataBaseName == null) PortableDataBaseName = new Option<string>("PortableDataBaseName", "");
			if (PortableDataBasePath == null) PortableDataBasePath = new FolderPathOption { Name = "PortableDataBasePath" };
			if (InformPath == null) InformPath = new FolderPathOption { Name = "InformPath" };
			if (ServerUserName == null) ServerUserName = new Option<string>("ServerUserName", "");
			if (ServerPassword == null) ServerPassword = new PasswordOption("ServerPassword", "");
			if (ServerIpAdress == null) ServerIpAdress = new Option<string>("ServerIpAdress", "127.0.0.1");
			if (ServerPort == null) ServerPort = new Option<int>("ServerPort", 5432);
			if (ServerDataBaseName == null) ServerDataBaseName = new Option<string>("ServerDataBaseName", "");
			if (State == null) State = new Option<bool>("State", false);
		}//private void InitDefaults()
		/// <summary>
		/// The data contract serializer does not run the constructor, so options absent from the
		/// saved data would stay null; calling InitDefaults here fills them while keeping every
		/// value that was read.
		/// </summary>
		[OnDeserialized]
		private void OnDeserializedMethod(StreamingContext context)
		{
			InitDefaults();
		}//private void OnDeserializedMethod(StreamingContext context)

		// The set of fields in use: the portable one or the server one, as IsPortable says.
		private string UserName { get { return this.IsPortable.Value ? this.PortableUserName.Value : this.ServerUserName.Value; } }
		private string Password { get { return this.IsPortable.Value ? this.PortablePassword.Value : this.ServerPassword.Value; } }
		private string IpAdress { get { return this.IsPortable.Value ? this.PortableIpAdress.Value : this.ServerIpAdress.Value; } }
		private int Port { get { return this.IsPortable.Value ? this.PortablePort.Value : this.ServerPort.Value; } }
		private string DataBaseName { get { return this.IsPortable.Value ? this.PortableDataBaseName.Value : this.ServerDataBaseName.Value; } }

		#region AppPublicPropriety

		private static readonly string AppName = "Arosnet";
		/// <summary>
		/// Static initializers run in textual order, so Id must stay above AppId; Id is new each
		/// time the class is loaded, so AppId differs between runs.
		/// </summary>
		private static Guid Id = Guid.NewGuid();
		/// <summary>
		/// A Guid's 16 bytes give 24 Base64 characters ending in "==", so removing '+', '/' and '='
		/// leaves at most 22 letters and digits.
		/// </summary>
		private static readonly string AppId = string.Format(@"{0}", Convert.ToBase64String(Id.ToByteArray()).Replace("+", "").Replace("=", "").Replace("/", ""));
		private static readonly int? ProcessId = GetGetCurrentProcessId();
		/// <summary>
		/// When the process id could not be read, ProcessId is null and string.Format writes it as
		/// an empty string, so INSTANCEID is then empty.
		/// </summary>
		private static readonly string AppProcessId = string.Format(@"{0}", ProcessId);
		private static readonly string MachineName = GetGetCurrentMachineName();
		private static readonly string AppMachineName = string.Format(@"{0}", MachineName);

		/// <summary>
		/// Returns the current process id, or null when reading it raises a SecurityException or
		/// Win32Exception; the Process object is disposed right after.
		/// </summary>
		private static int? GetGetCurrentProcessId()
		{
			int? ret = null;
			try
			{
				using (System.Diagnostics.Process currentProc = System.Diagnostics.Process.GetCurrentProcess())
				{
					ret = currentProc.Id;
				}//using (System.Diagnostics.Process currentProc = System.Diagnostics.Process.GetCurrentProcess())
			}//try
			catch (System.Security.SecurityException)
			{
				ret = null;
			}//catch(System.Security.SecurityException)
			catch (System.ComponentModel.Win32Exception)
			{
				ret = null;
			}//catch (System.ComponentModel.Win32Exception)
			return ret;
		}//private static int? GetGetCurrentProcessId()

		/// <summary>
		/// Falls back to the DNS host name when Environment.MachineName throws
		/// InvalidOperationException, which it does when the name cannot be obtained.
		/// </summary>
		private static string GetGetCurrentMachineName()
		{
			string ret = null;
			try
			{
				ret = System.Environment.MachineName;
			}//try
			catch (System.InvalidOperationException)
			{
				ret = System.Net.Dns.GetHostName();
			}//catch(System.InvalidOperationException)
			return ret;
		}//private static string GetGetCurrentMachineName()

		#endregion AppPublicPropriety

		public string ConnectionDbString
		{
			// Uses the active set's database name; the port, host, password and user come from the
			// same set.
			get { return this.GetConnectionString(this.DataBaseName); }
		}//public string ConnectionDbString

		public string GetConnectionString(string databaseName)
		{
			string ret = string.Format(@"PORT = {0}; DATABASE = {1}; HOST = {2}; PASSWORD = {3}; USER ID = {4}; ENLIST = true; BACKUPTOCACHE = True; APPLICATIONNAME = {5}; CLIENTID = {6}; INSTANCEID = {7}; COMMANDTIMEOUT=3000;", this.Port, databaseName, this.IpAdress, this.Password, this.UserName, this.ApplicationName, this.ApplicationId, this.ApplicationProcessId);
			return ret;
		}//public string GetConnectionString(string databaseName)

		/// <summary>
		/// Same string as the overload above, but with the caller's port and the active set's
		/// database name.
		/// </summary>
		public string GetConnectionString(int port)
		{
			string ret = string.Format(@"PORT = {0}; DATABASE = {1}; HOST = {2}; PASSWORD = {3}; USER ID = {4}; ENLIST = true; BACKUPTOCACHE = True; APPLICATIONNAME = {5}; CLIENTID = {6}; INSTANCEID = {7}; COMMANDTIMEOUT=3000;", port, this.DataBaseName, this.IpAdress, this.Password, this.UserName, this.ApplicationName, this.ApplicationId, this.ApplicationProcessId);
			return ret;
		}//public string GetConnectionString(int port)

		/// <summary>
		/// Builds restore arguments for the active set; --no-password turns off the password prompt
		/// and the password is not part of this string. The source path is wrapped in double quotes
		/// so spaces in it survive.
		/// </summary>
		public string PgRestoreConnectionString(string sourcePath)
		{
			string ret = string.Format(@"--verbose --host {0} --port {1} --username {2} --dbname {3} --no-password --exit-on-error --no-owner ""{4}""", 
				this.IpAdress, 
				this.Port, this.UserName, 
				this.DataBaseName, 
				sourcePath);
			return ret;
		}//public string PgRestoreConnectionString(string sourcePath)

		/// <summary>
		/// Builds arguments for a custom-format dump of the active set's database with large
		/// objects, leaving out the internal_logs, login_reports and exceptionlogs tables; the
		/// password is not included and the output path is quoted.
		/// </summary>
		public string PgpDumpConnectionString(string outputPath)
		{
			string ret = string.Format(@"--verbose -U{0} --host {1}  --port {2} --verbose --format=custom --blobs --exclude-table=internal_logs --exclude-table=login_reports --exclude-table=exceptionlogs --no-password -d{3} --file=""{4}""", 
				this.UserName, 
				this.IpAdress, 
				this.Port, 
				this.DataBaseName, 
				outputPath);
			return ret;
		}//public string PgpDumpConnectionString(string outputPath)

		public string ApplicationName
		{
			get { return AppName; }
		}//public string ApplicationName

		public string ApplicationId
		{
			get { return AppId; }
		}//public string ApplicationId

		public string ApplicationProcessId
		{
			get { return AppProcessId; }
		}//public string ApplicationProcessId

		public string PortableDataBasePullPath
		{
			// Joins with a backslash, not Path.Combine, so an empty folder value gives a path
			// beginning with \ArosnetTools.
			get { return string.Format(@"{0}\ArosnetTools\PullData\pgpool.conf", this.PortableDataBasePath.Value); }
		}

	}//internal class DataBaseConnectionOptionContainer
}//namespace EvroNix.Configurator
