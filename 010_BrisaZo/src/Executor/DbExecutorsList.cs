/*
 * Keeps the single shared list of performers. The static constructor creates it once and callers
 * reach it through Instance. ReloadItems refreshes the list and then notifies every Reloaded
 * subscriber so that views can rebuild their choices. NotDeleted leaves out records flagged as
 * deleted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using ArosCommon;
using CaltabexLib16.Utils;
using DaNet25f;
using CaltabexLib.Data;

namespace BrisaZo.Executor
{
	public partial class DbExecutorsList
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<DbExecutorItem> m_AllItems;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static DbExecutorsList m_Instance;

		/// <summary>
		/// Доступ к справочнику
		/// </summary>
		public List<DbExecutorItem> AllItems
		{
			get { return this.m_AllItems;}
			private set { m_AllItems = value;}
		}
		/// <summary>
		/// Принудительная перезагрузка справочника из БД
		/// </summary>
		public void ReloadItems()
		{
			// The list is refilled before the event fires, so handlers already see the new items.
			ReloadItems(m_Instance);
			RaiseThemeChangedEvent();
		}
		/// <summary>
		/// Not deleted values
		/// </summary>
		/// <returns></returns>
		public IEnumerable<DbExecutorItem> NotDeleted()
		{
			return AllItems.Where(i => !i.IsDeleted);
		}

		#region Singleton

		public static DbExecutorsList Instance
		{
			get { return m_Instance; }
			private set { m_Instance = value; }
		}

		protected DbExecutorsList()
		{
		}

		static DbExecutorsList()
		{
			Instance = new DbExecutorsList();
		}
		#endregion

		private static bool CompareString(string s1, string s2)
		{
			return string.Compare(s1, s2, StringComparison.OrdinalIgnoreCase) == 0;
		}

		public static void InsertIfNotExists(string executor)
		{
			// проверка на пустоту
			if (string.IsNullOrWhiteSpace(executor))
				return;
			executor = PathUtils.NormalizeName(executor);
			// проверка на существование в справочнике
			if (!Instance.NotDeleted().FirstOrDefault(item=> CompareString(item.Name,executor)).Equals(new DbExecutorItem()))
				return;
			Insert(executor);
			Instance.ReloadItems();
		}

		/// <summary>
		/// Сигнализирует об изменении чего-либо в справочнике
		/// </summary>
		public static event EventHandler Reloaded
		{
			add { ReloadedEvent.Add(value); }
			remove { ReloadedEvent.Remove(value); }
		}

		private static readonly FastSmartWeakEvent<EventHandler> ReloadedEvent = new FastSmartWeakEvent<EventHandler>();

		private static void RaiseThemeChangedEvent()
		{
			var handler = ReloadedEvent.Handler;
			// The sender is null because the event is static and has no owning instance.
			if (handler != null)
				handler(null, EventArgs.Empty);
		}
	}
}
