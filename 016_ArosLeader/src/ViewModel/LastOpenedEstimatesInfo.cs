/*
 * Provides one shared ILastOpenedEstimatesInfo instance, created by the static constructor before
 * first use. The protected constructor lets only subclasses create others. The Guids of the last
 * opened estimates, newest first, are read from the user's registry and written back there; their
 * names are read from the program's database (an estimate no longer there shows its Guid).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using ArosCommon;
using BelsaTia.ViewModel;
using ElneRa;

namespace ArosLeader.ViewModel
{
	public class LastOpenedEstimatesInfo : ILastOpenedEstimatesInfo
	{
		private static LastOpenedEstimatesInfo _instance;
		private List<Guid> _usedSmetaGuid;

		public static LastOpenedEstimatesInfo Instance
		{
			get { return _instance; }
			private set { _instance = value; }
		}

		static LastOpenedEstimatesInfo()
		{
			Instance = new LastOpenedEstimatesInfo();
		}
		internal const string RegistryKey = @"Software\ArosLeader";
		private const string RegistryValue = "UsedSmeta";
		private const int MaxCount = 10;

		protected LastOpenedEstimatesInfo()
		{
			FillFromRegistry();
		}

        private List<Guid> UsedSmetaGuid
        {
            get { return _usedSmetaGuid; }
            set { _usedSmetaGuid = value; }
        }

		private void FillFromRegistry()
		{
			using (var key = Registry.CurrentUser.OpenSubKey(RegistryKey))
			{
				var values = key?.GetValue(RegistryValue) as string[] ?? new string[0];
				UsedSmetaGuid = values.Select(value => Guid.TryParse(value, out var guid) ? guid : Guid.Empty)
					.Where(guid => guid != Guid.Empty).ToList();
			}
		}

		/// <summary>
		/// The estimate goes to the front of the list; the oldest beyond MaxCount are forgotten.
		/// </summary>
		public void UsedSmetaAdd(Guid guidSmeta)
		{
			UsedSmetaGuid.Remove(guidSmeta);
			UsedSmetaGuid.Insert(0, guidSmeta);
			if (UsedSmetaGuid.Count > MaxCount)
				UsedSmetaGuid.RemoveRange(MaxCount, UsedSmetaGuid.Count - MaxCount);
		}

		public void UpdateRegistry()
		{
			using (var key = Registry.CurrentUser.CreateSubKey(RegistryKey))
				key.SetValue(RegistryValue, UsedSmetaGuid.Select(guid => guid.ToString()).ToArray(), RegistryValueKind.MultiString);
		}

		public IEnumerable<RecentLocalEstimateItem> GetItems()
		{
			var names = LocalEstimateReader.Names(UsedSmetaGuid);
			return UsedSmetaGuid.Select(guid => new RecentLocalEstimateItem { Id = guid, Name = names.TryGetValue(guid, out var name) ? name : guid.ToString() });
		}
	}
}
