/*
 * Checks whether an old database version can be migrated, builds plain SELECT text, and filters
 * rows of work acts during transfer. A row filter works in two steps: SetColumns turns a result
 * set's column names into a name-to-position map, then IsCorrect reads each row's values array
 * through that map, so SetColumns must run first. RowFilterForActReste keeps rows of one estimate
 * whose act id is not in a given set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

using Logger;

using EvtaVo.Data;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using FenroTro.DaData.ProtoRenamer.dboBase;
using ZalviRix;

using VellaTix_OLD = ArosDbMigrator.ArosDbMigratorOLD.VellaTix_Old;

namespace ArosDbMigrator
{
	public class Main
	{
		#region Private Members

		/// <summary>
		/// Holds the same names as tablesOld, except that tablesOld also lists "Kvoinwork" and puts
		/// CompositeEstimate after ObjectEstimatesImport; from position 17 on, the same index names
		/// different tables in the two arrays.
		/// </summary>
		private static readonly string[] tablesNew = {
											  DbNameConsts.LocalEstimates,
											  DbNameConsts.CsLpuHolder,
											  DbNameConsts.NSI_UnitKiz,
											  DbNameConsts.ListOfActs,
											  DbNameConsts.LocalToAct,
											  DbNameConsts.LocalEstimateAct,
											  DbNameConsts.ResourceInLocalEstimate,
											  DbNameConsts.WorkInLocalEstimate,
											  DbNameConsts.CSProjectStagesVolume,
											  DbNameConsts.PriceMaterialInObject,
											  DbNameConsts.WorkInActINObject,
											  DbNameConsts.ResourceInActINObject,
											  DbNameConsts.ImageForAct,
											  DbNameConsts.CountWorkInActINObject,
											  DbNameConsts.UserReportTable,
											  DbNameConsts.UserListReport,
											  DbNameConsts.UserTextReport,
											  DbNameConsts.CompositeEstimate,
											  DbNameConsts.ObjectEstimatesImport
						};

		private static readonly string[] tablesOld = {
                                          DbNameConsts.LocalEstimates,
                                          DbNameConsts.CsLpuHolder,
                                          DbNameConsts.NSI_UnitKiz,
                                          DbNameConsts.ListOfActs,
                                          DbNameConsts.LocalToAct,
                                          DbNameConsts.LocalEstimateAct,
                                          DbNameConsts.ResourceInLocalEstimate,
                                          DbNameConsts.WorkInLocalEstimate,
                                          DbNameConsts.CSProjectStagesVolume,
                                          DbNameConsts.PriceMaterialInObject,
                                          DbNameConsts.WorkInActINObject,
                                          DbNameConsts.ResourceInActINObject,
                                          DbNameConsts.ImageForAct,
                                          DbNameConsts.CountWorkInActINObject,
                                          DbNameConsts.UserReportTable,
                                          DbNameConsts.UserListReport,
                                          DbNameConsts.UserTextReport,
                                          "Kvoinwork",
                                          DbNameConsts.ObjectEstimatesImport,
                                          DbNameConsts.CompositeEstimate
						};

		#endregion

		#region Public Operations

		public const int SupportedVersion = 42;

		/// <summary>
		/// Accepts exactly two versions: with SupportedVersion 42, versions 42 and 43 pass while 41
		/// and 44 fail.
		/// </summary>
		public static bool IsCorrectDbVersion(int version)
		{
			return version == SupportedVersion
			       || version == SupportedVersion + 1;
		}

		public static void Convert(ICaltabexConnection newConnect, ICaltabexConnection oldConnection)
		{
			LoadLocalEstimatesWithActs(newConnect, oldConnection);
			LoadObjectEstimates(newConnect, oldConnection);
			LoadCompositeEstimates(newConnect, oldConnection);
			ConvertFromMdbFiles(newConnect, oldConnection);
		}

		/// <summary>
		/// Переносит данные старой базы, если её версия из тех, что берёт перенос и ask (если задан)
		/// согласен; false - база другой версии или перенос отклонён, ничего не перенесено.
		/// </summary>
		public static bool ConvertIfOld(ICaltabexConnection newConnect, ICaltabexConnection oldConnection, Func<bool> ask = null)
		{
			if (!IsCorrectDbVersion(oldConnection.DatabaseVersion))
			{
				Log.Info("Перенос: версия старой базы " + oldConnection.DatabaseVersion + " не переносится");
				return false;
			}
			if (ask != null && !ask())
				return false;
			Convert(newConnect, oldConnection);
			return true;
		}

		/// <summary>
		/// При старте: старая база - файл Access основного соединения (DefaultFile2); если он есть,
		/// он открывается как соединение основной базы и переносится в неё.
		/// </summary>
		public static bool ConvertAtStart(ICaltabexConnectionManager connections, Func<bool> ask = null)
		{
			ICaltabexConnection main = connections == null ? null : connections.MainConnectionCaltabex;
			if (main == null || !File.Exists(main.DefaultFile2))
				return false;
			using (IConnectionCover cover = ConnectionCover.Open(DatabaseType.Access, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
				+ main.DefaultFile2 + ";Jet OLEDB:Database Password=" + PasswordStore.GetPassword()))
				return ConvertIfOld(main, connections.OpenMainConnectionForBackup(cover), ask);
		}

		#endregion Public Operations

		#region Private Operations

		private static void ConvertFromMdbFiles(ICaltabexConnection newConnect, ICaltabexConnection oldConnection)
		{
	        
		}

		/// <summary>Локальные сметы, акты и отчёты: таблицы списков до сводных смет.</summary>
		private static void LoadLocalEstimatesWithActs(ICaltabexConnection newConnect, ICaltabexConnection oldConnection)
		{
			for (int i = 0; i < Array.IndexOf(tablesNew, DbNameConsts.CompositeEstimate); i++)
				CopyTable(newConnect.Cover, oldConnection.Cover, tablesOld[i], tablesNew[i], null);
		}

		private static void LoadObjectEstimates(ICaltabexConnection newConnect, ICaltabexConnection oldConnection)
		{
			CopyTable(newConnect.Cover, oldConnection.Cover, DbNameConsts.ObjectEstimatesImport, DbNameConsts.ObjectEstimatesImport, null);
			CopyTable(newConnect.Cover, oldConnection.Cover, DbNameConsts.LocalToObject, DbNameConsts.LocalToObject, null);
		}

		private static void LoadCompositeEstimates(ICaltabexConnection newConnect, ICaltabexConnection oldConnection)
		{
			CopyTable(newConnect.Cover, oldConnection.Cover, DbNameConsts.CompositeEstimate, DbNameConsts.CompositeEstimate, null);
			CopyTable(newConnect.Cover, oldConnection.Cover, DbNameConsts.ObjectToComposite, DbNameConsts.ObjectToComposite, null);
			CopyTable(newConnect.Cover, oldConnection.Cover, DbNameConsts.LocalToComposite, DbNameConsts.LocalToComposite, null);
		}

		/// <summary>
		/// Копирует строки старой таблицы в новую по общим (по имени, без учёта регистра) столбцам;
		/// таблица, которой нет в одной из баз, пропускается. Фильтр, если задан, решает по каждой
		/// строке. Возвращает число перенесённых строк.
		/// </summary>
		internal static int CopyTable(IConnectionCover newCover, IConnectionCover oldCover, string oldTable, string newTable, IRowFilter filter)
		{
			if (!oldCover.HasTable(oldTable) || !newCover.HasTable(newTable))
			{
				Log.Info("Перенос: нет таблицы " + oldTable + " / " + newTable);
				return 0;
			}
			DataTable rows = oldCover.Query(Select(oldTable, "*"));
			DataColumnCollection newColumns = newCover.Query(Select(newTable, "*") + " WHERE 1 = 0").Columns;
			List<DataColumn> columns = rows.Columns.Cast<DataColumn>().Where(c => newColumns.Contains(c.ColumnName)).ToList();
			if (filter != null)
				filter.SetColumns(rows.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
			string insert = String.Format("INSERT INTO {0} ({1}) VALUES ({2})", newTable, String.Join(", ", columns.Select(c => c.ColumnName)),
				String.Join(", ", columns.Select((c, i) => "@p" + i)));
			int count = 0;
			foreach (DataRow row in rows.Rows)
				if (filter == null || filter.IsCorrect(row.ItemArray))
				{
					newCover.NonQuerySelect(insert, columns.Select((c, i) => new { c, i }).ToDictionary(p => "p" + p.i, p => row[p.c]), r => 0);
					count++;
				}
			return count;
		}

        private static byte[] ReadAllBytes(string path)
        {
            return new byte[0];
        }

        /// <summary>
        /// Inserts both arguments unquoted, so Select("T", "*") yields "SELECT * FROM T".
        /// </summary>
        private static string Select(string table, string fields)
        {
            return String.Format("SELECT {0} FROM {1}", fields, table);
        }
		#endregion Private Operations

	    
	}

    internal abstract class RowFilter : IRowFilter
    {
        #region Private Members

        /// <summary>
        /// Null until SetColumns runs, so IsCorrect in subclasses would throw if called before
        /// then.
        /// </summary>
        private Dictionary<string, int> columns;

        #endregion Private Members

        #region Protected Properties

        protected Dictionary<string, int> Columns
        {
            get { return columns; }
            set { columns = value; }
        }

        #endregion

        #region Public Operations

        /// <summary>
        /// Builds a fresh map on each call, dropping positions from any earlier result set. A
        /// repeated name keeps its last position: {"Id", "Act", "Id"} gives Id=2 and Act=1. Lookups
        /// use the default, case-sensitive string comparer.
        /// </summary>
        public void SetColumns(string[] columns)
        {
            Columns = new Dictionary<string, int>();

            for (int i = 0; i < columns.Length; i++)
            {
                Columns[columns[i]] = i;
            }
        }

        public abstract bool IsCorrect(object[] values);

        #endregion Public Operations
    }


    /// <summary>
    /// With IdEstimate E and IdsActs {A1}, a row (E, A2) passes, while (E, A1) and (F, A2) are
    /// rejected.
    /// </summary>
    internal class RowFilterForActReste : RowFilter
    {
        #region Private Members

        string nameIdEstimate;
        Guid idEstimate;
        string nameIdAct;
        /// <summary>
        /// Kept by reference, so acts added to the set after construction are also rejected.
        /// </summary>
        HashSet<Guid> idsActs;

        #endregion

        #region Public Operations

        public RowFilterForActReste(string nameIdEstimate, Guid idEstimate, string nameIdAct, HashSet<Guid> idsActs)
        {
            NameIdEstimate = nameIdEstimate;
            IdEstimate = idEstimate;
            NameIdAct = nameIdAct;
            IdsActs = idsActs;
        }

        #endregion

        #region Private Properties

        string NameIdEstimate
        {
            get { return nameIdEstimate; }
            set { nameIdEstimate = value; }
        }

        string NameIdAct
        {
            get { return nameIdAct; }
            set { nameIdAct = value; }
        }

        Guid IdEstimate
        {
            get { return idEstimate; }
            set { idEstimate = value; }
        }

        HashSet<Guid> IdsActs
        {
            get { return idsActs; }
            set { idsActs = value; }
        }

        #endregion Private Properties

        #region Public Operations

        /// <summary>
        /// Both names must be in Columns or the lookup throws KeyNotFoundException. A value that is
        /// not a Guid, such as a database null, makes the unboxing cast throw. Because &amp;&amp;
        /// short-circuits, the act column is read only for rows of the right estimate.
        /// </summary>
        public override bool IsCorrect(object[] values)
        {
            return
                    this.IdEstimate == (Guid)values[Columns[this.NameIdEstimate]]
                    && !this.IdsActs.Contains((Guid)values[Columns[this.NameIdAct]]);
        }

        #endregion Public Operations
    }

}
