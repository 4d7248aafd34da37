/*
 * Holds the application's database connection settings and saves them to, or reads them from, one
 * XML file with DataContractSerializer. Init must run first, because it sets the file name that,
 * joined to the default XML folder, gives the path used by both Save and Load, and it puts the
 * loaded list, or a new one, in AllSettings. A new instance gets
 * fresh option containers, while a loaded one takes them from the file and only recreates its lock
 * object. Save serializes under that lock, and the static Load returns null when the file cannot
 * be parsed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Logger;
using SettingsInterfaces.Configurator;
using IOContainer = SettingsInterfaces.IOptionContainer;

namespace EvroNix.Configurator
{
	//! список настроек
	[DataContract]
	// ReSharper disable once RedundantExtendsListEntry
	public partial class ConfiguratorSettingsList : IConfiguratorSettingsList
	{
		private static string Folder { get { return DefaultXmlPath; } }
		private static string FileName { get; set; }
		/// <summary>
		/// Plain concatenation, so the folder has to end with a separator and FileName has to be
		/// set by Init beforehand.
		/// </summary>
		private static string FullPath { get { return Folder + FileName; } }

		public static string DefaultBaseNamePrefix { get; private set; }
		[DataMember(Order = 0)]
		public IDataBaseConnectionOptionContainer DataBaseConnectionSettings { get; private set; }
		[DataMember(Order = 1)]
		public IDataBaseRbOptionContainer DataBaseRbSettings { get; private set; }
		/// <summary>
		/// Not a data member: read from the running program each time.
		/// </summary>
		public IProductSettings ProductSettings { get { return new ProductSettings(); } }

		/// <summary>
		/// Not a data member, and deserialization skips constructors and field initializers, so
		/// OnDeserializedMethod has to recreate it.
		/// </summary>
		private object _loker = new object();

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
		public static void Init(string name, string dbNamePrefix)
		{
			Log.DebugFormat("{0}", name);
			// A null name falls back to the default file name.
			FileName = name ?? "ConfiguratorSettings.xml"; //use "ConfiguratorSettings.xml" by default!
			DefaultBaseNamePrefix = dbNamePrefix;
			// The saved settings, or new ones when there is no file or it cannot be parsed.
			AllSettings = (File.Exists(FullPath) ? Load() : null) ?? new ConfiguratorSettingsList();
		}

		[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations"),
		 SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "for log"),
		 SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
		protected ConfiguratorSettingsList()
		{
			// ReSharper disable DoNotCallOverridableMethodsInConstructor - called to init with default settings, no really "virtual" methods are called
			InitDefaults();
			// ReSharper restore DoNotCallOverridableMethodsInConstructor
		}

		#region IConfiguratorSettingsList Members
		/// <summary>
		/// Yields the two containers in a fixed order: connection settings first, then Rb settings.
		/// </summary>
		public IEnumerable<IOContainer> Settings
		{
			get
			{
				yield return DataBaseConnectionSettings;
				yield return DataBaseRbSettings;
				yield break;
			}
		}


		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods"),
		 SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "for log")]
		public void Save()
		{
			lock (_loker)
			{
				Log.DebugFormat("Save");

				try
				{
					SerializeConfiguratorList();
				}
				catch (Exception ex)
				{
					Log.ErrorFormat("Save {0}", ex.Message);
					throw;
				}
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations"),
		 SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "for log")]
		// ReSharper disable once RedundantAssignment
		private void SerializeConfiguratorList()
		{
			Log.DebugFormat("SerializeConfiguratorList");

			// The folder is created on demand, so saving works even when it does not exist yet.
			if (!Directory.Exists(Folder)) Directory.CreateDirectory(Folder);

			// The arguments are the known concrete container types, no item limit, preserved
			// object references and kept extension data.
			DataContractSerializer dc = new DataContractSerializer(GetType(), Types, Int32.MaxValue, true, false, null);
			using (XmlWriter xw = XmlWriter.Create(FullPath, new XmlWriterSettings { Indent = true }))
			{
				dc.WriteObject(xw, this);
			}
		}

		// ReSharper disable once RedundantAssignment
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "for log"),
		 SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		private static ConfiguratorSettingsList Load()
		{
			Log.DebugFormat("Load");
			ConfiguratorSettingsList lst = null;
			DataContractSerializer dc = new DataContractSerializer(typeof(ConfiguratorSettingsList), Types);
			try
			{
				using (XmlReader xr = XmlReader.Create(FullPath))
				{
					lst = dc.ReadObject(xr) as ConfiguratorSettingsList;
					Log.InfoFormat("[Object ConfiguratorSettingsList deserialised successfully]");
				}
			}
			catch (SerializationException ex)
			{
				// Parse failures are only logged, and null is returned. A missing file throws from
				// XmlReader.Create and reaches the caller.
				Log.Info(ex.Message);
			}
			return lst;
		}

		/// <summary>
		/// Builds a new list on each call. The concrete types are required because the data members
		/// are declared as interfaces, the options inside the containers too.
		/// </summary>
		private static IEnumerable<Type> Types { get { return new List<Type> { typeof(DataBaseConnectionOptionContainer), typeof(DataBaseRbOptionContainer),
			typeof(Option<bool>), typeof(Option<string>), typeof(Option<int>), typeof(Option<double>), typeof(PasswordOption), typeof(FolderPathOption) }; } }

		public static bool UseFlash { get; set; }
		public static bool RestorePortableServer { get; set; }
		#endregion

		// ReSharper disable once RedundantAssignment
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "for log"),
		 SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		private void InitDefaults()
		{
			DataBaseConnectionSettings = new DataBaseConnectionOptionContainer();
			DataBaseRbSettings = new DataBaseRbOptionContainer();
		}

		#region IDeserializedObject Members
		[OnDeserialized, SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "for log")]
		internal void OnDeserializedMethod(StreamingContext context)
		{
			Log.Debug("");
			// Restores the lock object that deserialization left null, so that Save can lock on a
			// loaded instance.
			_loker = new object();
		}
		#endregion

		public static IConfiguratorSettingsList AllSettings;
	}
}
