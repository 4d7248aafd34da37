/*
 * Provides one shared ILastOpenedEstimatesInfo instance, created by the static constructor before
 * first use. The protected constructor lets only subclasses create others. The Guid list starts
 * null, the add and registry methods do nothing, and GetItems returns null.
 */
using System;
using System.Collections.Generic;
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
		protected LastOpenedEstimatesInfo()
		{

		}

        private List<Guid> UsedSmetaGuid
        {
            get { return _usedSmetaGuid; }
            set { _usedSmetaGuid = value; }
        }

		private void FillFromRegistry()
		{
		}

		public void UsedSmetaAdd(Guid guidSmeta)
		{
		}

		public void UpdateRegistry()
		{
		}

		public IEnumerable<RecentLocalEstimateItem> GetItems()
		{
			return null;
		}
	}
}
