/*
 * Keeps one column-info dictionary per transport-mode grid, and loads each dictionary from its own
 * XML file the first time its holder class is touched. Every static holder class joins the shared
 * default XML folder to a fixed file name. It then creates an SDictionary bound to that path and
 * calls Deserialise on it at once. SDictionary wraps a Guid-to-ColumnInfo dictionary and forwards
 * the IDictionary members to it. It reads and writes itself with DataContractSerializer, and falls
 * back to an empty dictionary when the file is missing, holds another format version or cannot be
 * parsed.
 * Saving happens only when a caller invokes Serialise on ColumnsInfos.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using EvroNix.Configurator;
using Logger;

namespace EvroNix.EstimateLocal.Columns
{
	public static class RscAircraftDataGridColumnsSerializer
	{
		/// <summary>
		/// The path is read when the static constructor runs, which is the first access to this
		/// class. It is joined to FileName by plain concatenation, so it has to end with a
		/// directory separator.
		/// </summary>
		private static string Folder
		{
			get { return Configurator.ConfiguratorSettingsList.DefaultXmlPath; }
		}
		private static string FileName
		{
			get { return "EstimateDataGridColumnsSerializer.xml"; }
		}

		public static IColumnInfoDictionary ColumnsInfos { get; private set; }

	    [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		static RscAircraftDataGridColumnsSerializer()
		{
			// FullFilePath is set before the dictionary is built, because SDictionary keeps this
			// path for both reading and writing.
			FullFilePath = Folder + FileName;
			ColumnsInfos = new SDictionary(FullFilePath);

            // Loading runs inside the static constructor. Any exception it rethrows reaches the
            // first caller wrapped in a TypeInitializationException, and the class stays unusable
            // for the rest of the process; a missing file only leaves the columns empty.
            ColumnsInfos.Deserialise();
		}

		public static string FullFilePath { get; private set; }
	}

	public static class RscAutoTransportationDataGridColumnsSerializer
	{
		private static string Folder
		{
			get { return Configurator.ConfiguratorSettingsList.DefaultXmlPath; }
		}
		private static string FileName
		{
			get { return "RscAutoTransportationColumns.xml"; }
		}

		public static IColumnInfoDictionary ColumnsInfos { get; private set; }

		[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		static RscAutoTransportationDataGridColumnsSerializer()
		{
			FullFilePath = Folder + FileName;
			ColumnsInfos = new SDictionary(FullFilePath);

			ColumnsInfos.Deserialise();
		}

		public static string FullFilePath { get; private set; }
	}

	public static class RscAutoUnloadingDataGridColumnsSerializer
	{
		private static string Folder
		{
			get { return Configurator.ConfiguratorSettingsList.DefaultXmlPath; }
		}
		private static string FileName
		{
			get { return "RscAutoUnloadingDataGridColumns.xml"; }
		}

		public static IColumnInfoDictionary ColumnsInfos { get; private set; }

		[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		static RscAutoUnloadingDataGridColumnsSerializer()
		{
			FullFilePath = Folder + FileName;
			ColumnsInfos = new SDictionary(FullFilePath);

			ColumnsInfos.Deserialise();
		}

		public static string FullFilePath { get; private set; }
	}

	public static class RscRiverDataGridColumnsSerializer
	{
		private static string Folder
		{
			get { return Configurator.ConfiguratorSettingsList.DefaultXmlPath; }
		}
		private static string FileName
		{
			get { return "RscRiverColumns.xml"; }
		}

		public static IColumnInfoDictionary ColumnsInfos { get; private set; }

		[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		static RscRiverDataGridColumnsSerializer()
		{
			FullFilePath = Folder + FileName;
			ColumnsInfos = new SDictionary(FullFilePath);

			ColumnsInfos.Deserialise();
		}

		public static string FullFilePath { get; private set; }
	}

	public static class RscSeaDataGridColumnsSerializer
	{
		private static string Folder
		{
			get { return Configurator.ConfiguratorSettingsList.DefaultXmlPath; }
		}
		private static string FileName
		{
			get { return "RscSeaColumns.xml"; }
		}

		public static IColumnInfoDictionary ColumnsInfos { get; private set; }

		[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		static RscSeaDataGridColumnsSerializer()
		{
			FullFilePath = Folder + FileName;
			ColumnsInfos = new SDictionary(FullFilePath);

			ColumnsInfos.Deserialise();
		}

		public static string FullFilePath { get; private set; }
	}

	public static class RscTrainDataGridColumnsSerializer
	{
		private static string Folder
		{
			get { return Configurator.ConfiguratorSettingsList.DefaultXmlPath; }
		}
		private static string FileName
		{
			get { return "RscTrainColumns.xml"; }
		}

		public static IColumnInfoDictionary ColumnsInfos { get; private set; }

		[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		static RscTrainDataGridColumnsSerializer()
		{
			FullFilePath = Folder + FileName;
			ColumnsInfos = new SDictionary(FullFilePath);

			ColumnsInfos.Deserialise();
		}

		public static string FullFilePath { get; private set; }
	}

	public static class RscTransportationPlanDataGridColumnsSerializer
	{
		private static string Folder
		{
			get { return Configurator.ConfiguratorSettingsList.DefaultXmlPath; }
		}
		private static string FileName
		{
			get { return "RscTransportationPlanColumns.xml"; }
		}

		public static IColumnInfoDictionary ColumnsInfos { get; private set; }

		[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		static RscTransportationPlanDataGridColumnsSerializer()
		{
			MaterialsClassificatorTreeFilePath = Folder + FileName;
			ColumnsInfos = new SDictionary(MaterialsClassificatorTreeFilePath);

			ColumnsInfos.Deserialise();
		}

		/// <summary>
		/// Holds the combined folder-and-file path that the other holder classes expose as
		/// FullFilePath.
		/// </summary>
		public static string MaterialsClassificatorTreeFilePath { get; private set; }
	}

	/// <summary>
	/// Only _dictionary and _version are data members. DataContractSerializer creates an instance
	/// without running its constructor, so an instance read from XML has no path and serves only as
	/// a source for its dictionary.
	/// </summary>
	[DataContract(Name = "SDictionary", Namespace = "http://DCS", IsReference = false)]
	public class SDictionary : IDictionary<Guid, ColumnInfo>, IColumnInfoDictionary
	{
		[DataMember]
		private Dictionary<System.Guid, ColumnInfo> _dictionary;

		/// <summary>
		/// Save writes FormatVersion here, and load compares against it; a file whose stored value
		/// differs is discarded and the columns start empty.
		/// </summary>
		[DataMember]
		private int _version;

		/// <summary>
		/// Target file for both Serialise and Deserialise, fixed at construction.
		/// </summary>
		private readonly string _serializePath;

		//create set of known types to serialize Dictionary
		private static readonly IEnumerable<System.Type> KnownTypes = new List<System.Type>
		{
			typeof (Dictionary<Guid, ColumnInfo>),
			typeof (ColumnInfo)
		};

		internal SDictionary(string serializePath)
		{
			Log.DebugFormat("");

			_dictionary = new Dictionary<Guid, ColumnInfo>();
			_serializePath = serializePath;
		}

		/// <summary>
		/// Raising this value makes every existing column file be ignored on the next load, because
		/// Deserialise keeps loaded data only when the stored _version equals it.
		/// </summary>
		public int FormatVersion { get { return 1; } }
		#region IEnumerable<KeyValuePair<Guid,ColumnInfo>> Members

		public IEnumerator<KeyValuePair<Guid, ColumnInfo>> GetEnumerator()
		{
			return _dictionary.GetEnumerator();
		}

		#endregion IEnumerable<KeyValuePair<Guid,ColumnInfo>> Members

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion IEnumerable Members

		#region ICollection<KeyValuePair<Guid,ColumnInfo>> Members

		/// <summary>
		/// Like Add(Guid, ColumnInfo), this throws ArgumentException when the key already exists;
		/// the indexer setter overwrites instead.
		/// </summary>
		public void Add(KeyValuePair<Guid, ColumnInfo> item)
		{
			((IDictionary<Guid, ColumnInfo>)_dictionary).Add(item);
		}

		public void Clear()
		{
			_dictionary.Clear();
		}

		public bool Contains(KeyValuePair<Guid, ColumnInfo> item)
		{
			return ((IDictionary<Guid, ColumnInfo>)_dictionary).Contains(item);
		}

		public void CopyTo(KeyValuePair<Guid, ColumnInfo>[] array, int arrayIndex)
		{
			((IDictionary<Guid, ColumnInfo>)_dictionary).CopyTo(array, arrayIndex);
		}

		public bool Remove(KeyValuePair<Guid, ColumnInfo> item)
		{
			return ((IDictionary<Guid, ColumnInfo>)_dictionary).Remove(item);
		}

		public int Count
		{
			get { return ((IDictionary<Guid, ColumnInfo>)_dictionary).Count; }
		}

		public bool IsReadOnly
		{
			// Always false, since Dictionary is not read-only through ICollection.
			get { return ((IDictionary<Guid, ColumnInfo>)_dictionary).IsReadOnly; }
		}

		#endregion ICollection<KeyValuePair<Guid,ColumnInfo>> Members

		#region IDictionary<Guid,ColumnInfo> Members

		public bool ContainsKey(Guid key)
		{
			return _dictionary.ContainsKey(key);
		}

		public void Add(Guid key, ColumnInfo value)
		{
			_dictionary.Add(key, value);
		}

		public bool Remove(Guid key)
		{
			return _dictionary.Remove(key);
		}

		public bool TryGetValue(Guid key, out ColumnInfo value)
		{
			return ((IDictionary<Guid, ColumnInfo>)_dictionary).TryGetValue(key, out value);
		}

		public ColumnInfo this[Guid key]
		{
			// Throws KeyNotFoundException for a missing key; TryGetValue returns false instead.
			get { return _dictionary[key]; }
			set { _dictionary[key] = value; }
		}

		public ICollection<Guid> Keys
		{
			get { return _dictionary.Keys; }
		}

		public ICollection<ColumnInfo> Values
		{
			get { return _dictionary.Values; }
		}

		#endregion IDictionary<Guid,ColumnInfo> Members

		#region IColumnInfoDictionary Members

		// ReSharper disable once RedundantAssignment
		public void Serialise()
		{
			// Stamps the current format version so that the next Deserialise accepts this file.
			_version = FormatVersion;

			// KnownTypes lets the serializer handle the private dictionary and its ColumnInfo
			// values; the same list is passed when reading.
			DataContractSerializer dc = new DataContractSerializer(GetType(), KnownTypes);
			// XmlWriter.Create overwrites an existing file, but it throws if the folder does not
			// exist, because no folder is created here.
			using (XmlWriter xw = XmlWriter.Create(_serializePath, new XmlWriterSettings { Indent = true }))
			{
				dc.WriteObject(xw, this);
			}
		}

		// ReSharper disable once RedundantAssignment
		public void Deserialise()
		{
			Log.DebugFormat("Deserialise");

			SDictionary dic;
			DataContractSerializer dc = new DataContractSerializer(GetType(), KnownTypes);
			try
			{
				// Before the first save there is no file: the columns start empty.
				if (!File.Exists(_serializePath))
				{
					InitDefaultColumns();
					return;
				}
				using (XmlReader xr = XmlReader.Create(_serializePath))
				{
					dic = (SDictionary)dc.ReadObject(xr, true);
				}

				// Only the dictionary is taken from the instance that was read; this object keeps
				// its own path for later saves.
				if (dic != null && dic._version == FormatVersion)
				{
					_dictionary = dic._dictionary;
				}
				else
				{
					InitDefaultColumns();
				}
			}
			catch (SerializationException ex)
			{
				// Parse failures are recognised by the start of the localized message, in English
				// or Russian. Such a failure resets the columns to empty instead of stopping the
				// program, while any other SerializationException is logged and rethrown.
				if (ex.Message.StartsWith("There was an error deserializing the object of type", StringComparison.InvariantCulture)
					|| ex.Message.StartsWith("Проблемы с десериализацией объекта", StringComparison.InvariantCulture))
				{
					InitDefaultColumns();
				}
				else
				{
					Log.Fatal(ex.Message);
					throw;
				}
			}
			catch (Exception ex)
			{
				// Everything else, such as an unreadable file, is logged as fatal and rethrown to
				// the caller.
				Log.Fatal(ex.Message);
				throw;
			}
		}

		/// <summary>
		/// Takes the store's entries over this dictionary's and saves.
		/// </summary>
		public void Serialize(ColumnInfoes columnInfoes)
		{
			foreach (var entry in columnInfoes.Columns)
				_dictionary[entry.Key] = entry.Value;
			Serialise();
		}

		public IEnumerable<IColumnInfo> BasicAndIndexesColumns { get { return Group(typeof(KnownColumnsGuids.BasicAndIndexes)); } }

		public IEnumerable<IColumnInfo> ResourceColumns { get { return Group(typeof(KnownColumnsGuids.Resource)); } }

		public IEnumerable<IColumnInfo> LetterRColumns { get { return Group(typeof(KnownColumnsGuids.LetterRCommon)); } }

		public IEnumerable<IColumnInfo> LetterRElectroColumns
		{
			get { return Group(typeof(KnownColumnsGuids.LetterRCommon)).Concat(Group(typeof(KnownColumnsGuids.LetterRElectro))); }
		}

		public IEnumerable<IColumnInfo> ActSuaColumns { get { return Group(typeof(KnownColumnsGuids.ActCommon)); } }

		#endregion IColumnInfoDictionary Members

		/// <summary>
		/// The visible columns of one KnownColumnsGuids group in its key order: the saved entry, or
		/// a default one where nothing is saved. An entry with no field name takes its key's name.
		/// </summary>
		private IEnumerable<IColumnInfo> Group(System.Type group)
		{
			foreach (var key in group.GetProperties(BindingFlags.Public | BindingFlags.Static))
			{
				ColumnInfo info;
				if (!_dictionary.TryGetValue((Guid)key.GetValue(null), out info))
					info = new ColumnInfo();
				if (info.FieldName == null)
					info.FieldName = key.Name;
				if (info.Visible)
					yield return info;
			}
		}

		/// <summary>
		/// Leaves an existing entry untouched, whereas the indexer setter would replace it.
		/// </summary>
		private void AddIfNotExist(Guid key, ColumnInfo value)
		{
			if (!_dictionary.ContainsKey(key))
			{
				_dictionary.Add(key, value);
			}
		}

		/// <summary>
		/// The default is an empty dictionary; the file on disk stays as it is until Serialise
		/// runs.
		/// </summary>
		private void InitDefaultColumns()
		{
			Log.DebugFormat("InitDefaultColumns");
			_dictionary.Clear();
		}
	}
}
