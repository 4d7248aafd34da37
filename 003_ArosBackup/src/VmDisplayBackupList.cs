/*
 * Shows the estimates held in a loaded backup database and copies a chosen one back into the
 * program's database. The constructor stores the backup file path and the connection to the
 * backup, then builds a tree control over that connection. The tree reports the user's choice
 * through the Estimate_Call callbacks, which remember the estimate's id, name and tree table. The
 * restore command then copies the tree record, the estimate's sections and their resource rows. It
 * reads them from the backup connection and writes them through Npgsql connections to
 * DGSqlPClientStatic.ConnectionString. Until an estimate is chosen, restoring does nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using ArosCommon;
using CaltabexCommonWpf;
using CaltabexCommonWpf.BaseViewModel;
using TalbeTro;
using VelreZo;
using FenroTro.DaData;
using DaNet25f.Data;
using IConnectionCover = FenroTro.DaData.IConnectionCover;
using List_Table;
using List_Table.interfaces;
using GarviTix;
using BriveTix;
using CommonDialogs;
using EvroNix;
using Npgsql;

namespace ArosBackup
{
	internal class VmDisplayBackupList : VmOkCancel, Estimate_Call
	{
		private object _content;

		/// <summary>
		/// Загружает базу резервной копии и отображает список смет
		/// </summary>
		/// <param name="reservedBaseName">Путь к выгрузке базы резервного копирования backup.aros</param>
		public VmDisplayBackupList(string reservedBaseName, IConnectionCover connectione)
		{
			#region Load and display backup database

			BackUpBaseName = reservedBaseName;
			Connection = connectione;

			Init();
			#endregion
		}

		private Guid _estimateId;
		private string _estimateName;
		private string _mainTableName;
		private string _estimateTableName;

		/// <summary>
		/// Список смет резервной копии показывает дерево смет (048, TreeFormLocalControlNew) в Content;
		/// выбранную смету оно сообщает через Estimate_Call.
		/// </summary>
		private void Init()
		{
			// The tree reads through the backup connection, so it lists the backup's estimates,
			// and it reports the chosen estimate back to this object as its EstimateCall.
			Browser = new TreeFormLocalControlNew(ArosSettingsList.AllSettings.BackupListOptions, new DialogCreatorFind(), new DialogCreatorFolder())
				{ Connection = Connection, EstimateCall = this, Dock = DockStyle.Fill };
			Browser.InitTreeForm();
			RestoreEstimateCommand = new DelegateAsyncCommandWithOutParametr(ExecuteRestoreEstimateCommand, CanExecuteRestoreEstimateCommand);
		}

		private string BackUpBaseName
		{
			get;
			set;
		}

		private IConnectionCover Connection
		{
			get;
			set;
		}

		internal TreeFormLocalControlNew Browser { get; private set; }

		private void ControlOnUpdateAllButtons(object sender, EventArgs eventArgs)
		{
			return;
		}
		#region Properties

		public string Title
		{
			get
			{
			    // GetDirectoryName drops the file name and GetFileName keeps only the last folder,
			    // so a path ending in "Backup (x)\backup.aros" gives the title "Резервная копия
			    // Backup (x)".
			    return "Резервная копия " + System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(BackUpBaseName));
			}
		}

		public WindowsFormsHost Content
		{
			get { 
                // The host is created on first read and reused after that, so the tree control is
                // wrapped once; a value passed to the setter replaces it.
                return (WindowsFormsHost)(_content ?? (_content = new WindowsFormsHost { Child = Browser })); }
			protected set { _content = value; }
		}

		#endregion Properties

		#region Commands

		public ICommand RestoreEstimateCommand { get; private set; }

		bool CanExecuteRestoreEstimateCommand()
		{
			return true;
		}

		private void ExecuteRestoreEstimateCommand(IWaitDialog waitDialog)
		{
			Restore(waitDialog);
		}


		#endregion Commands

		#region Helpers

		/// <summary>
		/// Запоминает выбранную смету: ее запись в таблице дерева im и таблицу сметы whatEstimate.
		/// </summary>
		void Estimate_Call.Open_Estimate(int mode, Guid Id, Guid currentParent, string nam, Table_Template im, string whatEstimate)
		{
			// These fields are the only input of Restore; choosing another estimate in the tree
			// overwrites them.
			_estimateId = Id;
			_estimateName = nam;
			_mainTableName = im.TableName;
			_estimateTableName = whatEstimate;
		}

		/// <summary>
		/// The isTurbo overload forwards to the other one; the cast is needed because both are
		/// explicit interface implementations.
		/// </summary>
		void Estimate_Call.Open_Estimate(int mode, Guid Id, bool isTurbo, Guid currentParent, string nam, Table_Template im, string whatEstimate)
		{
			((Estimate_Call)this).Open_Estimate(mode, Id, currentParent, nam, im, whatEstimate);
		}

		public void OpenAct(int mode, bool isTurbo, Guid idAct, Guid id, Guid currentParent, string nam, Table_Template im, string whatEstimate)
		{
			return;
		}

		/// <summary>
		/// Восстанавливает выбранную смету из резервной копии в базу программы под новым идентификатором.
		/// </summary>
		internal void Restore(IWaitDialog dialog = null)
		{
			// Guid.Empty is the field's default and means the tree has not reported a choice yet.
			if (_estimateId == Guid.Empty)
				return;
			if (dialog != null)
				dialog.SetMessage("Восстановление сметы " + _estimateName + "...");
			// A fresh id is made on each call, so restoring the same estimate twice gives two
			// separate copies.
			estimate_connections_RESTORE(_mainTableName, _estimateId, Guid.NewGuid(), _estimateTableName);
		}

		/// <summary>
		/// Копирует запись сметы в таблице дерева (в ту же папку), затем разделы сметы и их строки
		/// (таблицы записей, которые читает экран сметы) под новыми идентификаторами.
		/// </summary>
		private void estimate_connections_RESTORE(
				string mainTableName,
				Guid idCurrentEst,
				Guid newEstimateGuid, string estimateTableName)
		{
			// The tree record keeps every column except "id", which becomes the new estimate id;
			// it keeps its "id_s" value and so stays in the same folder.
			parametrs_sql(mainTableName, idCurrentEst, "id", newEstimateGuid, "id_s", Connection);
			// Sections are given the new estimate as owner; each returned pair maps an old section
			// id to its new one, so that section's resources are copied under the new section.
			foreach (var section in records_sql("EstimateSection", idCurrentEst, newEstimateGuid, Connection))
				records_sql("EstimateResource", section.Key, section.Value, Connection);
		}

		/// <summary>
		/// Копирует записи tableName владельца ownerId ("VolumeTableId") из резервной копии (source) в базу
		/// программы владельцу newOwnerId под новыми идентификаторами в прежнем порядке ("PreviousId" - на новые
		/// идентификаторы); возвращает пары
		/// прежний - новый идентификатор.
		/// </summary>
		static Dictionary<Guid, Guid> records_sql(string tableName, Guid ownerId, Guid newOwnerId, IConnectionCover source)
		{
			// Rows are read in "Id" order into a DataTable, so all of them are in memory before
			// any insert.
			var rows = source.SimpleSelect("SELECT * FROM \"" + tableName + "\" WHERE \"VolumeTableId\" = @owner ORDER BY \"Id\"",
				new Dictionary<string, object> { { "owner", ownerId } }, r => { var t = new DataTable(); t.Load(r); return t; });
			// One new id per row, sorted by its text and handed out in read order: with three
			// rows, the row with the smallest old "Id" gets the new id whose text sorts first.
			var newIds = rows.Rows.Cast<DataRow>().Select(r => Guid.NewGuid()).OrderBy(g => g.ToString()).ToList();
			var ids = new Dictionary<Guid, Guid>();
			foreach (DataRow row in rows.Rows)
				ids[(Guid)row["Id"]] = newIds[ids.Count];
			var columns = rows.Columns.Cast<DataColumn>().ToList();
			// Reads come from the backup; writes go over this one connection to the program's
			// database.
			using (var connection = new NpgsqlConnection(DGSqlPClientStatic.ConnectionString))
			{
				connection.Open();
				foreach (DataRow row in rows.Rows)
				{
					Guid id = ids[(Guid)row["Id"]];
					// The column list and parameter names follow the backup's columns; for Id,
					// VolumeTableId, Name this gives INSERT INTO "t" ("Id", "VolumeTableId",
					// "Name") VALUES (@p0, @p1, @p2).
					var p = new NpgsqlCommand("INSERT INTO \"" + tableName + "\" (" + string.Join(", ", columns.Select(c => "\"" + c.ColumnName + "\"")) +
						") VALUES (" + string.Join(", ", columns.Select(c => "@p" + c.Ordinal)) + ")", connection);
					// "Id" takes the mapped new id and "VolumeTableId" the new owner. "PreviousId"
					// is remapped only when it points to a row copied in this call; otherwise it
					// is copied unchanged, like every other column.
					foreach (var c in columns)
						p.Parameters.AddWithValue("p" + c.Ordinal, c.ColumnName == "Id" ? id : c.ColumnName == "VolumeTableId" ? newOwnerId
							: c.ColumnName == "PreviousId" && row[c] is Guid previous && ids.ContainsKey(previous) ? ids[previous] : row[c]);
					p.ExecuteNonQuery();
				}
			}
			return ids;
		}

		/// <summary>
		/// Копирует строку tableName с idFieldName = id из резервной копии (source) в базу программы
		/// (DGSqlPClientStatic.ConnectionString) с новым идентификатором idS; возвращает прежнего родителя.
		/// </summary>
		static Guid parametrs_sql(string tableName, Guid id, string idFieldName, Guid idS, string parentIdFieldName,
			IConnectionCover source)
		{
			// Stays Guid.Empty when no row matches; otherwise it holds the parent column of the
			// last row read.
			Guid parentId = Guid.Empty;
			{
				string selectSql = "SELECT * FROM " + tableName + " WHERE " + idFieldName + " = '" + id + "'";

				IDataReader reader = null;
				bool readerOpened = false;

				try
				{
					reader = source.Query(selectSql).CreateDataReader();
					readerOpened = true;
				}
				catch (Exception ex)
				{
					// A failed select is only shown, and the method then returns Guid.Empty
					// without inserting anything.
					MessageBox.Show(ex.ToString());
				}

				if (readerOpened)
				{
					while (reader.Read())
					{
						try
						{
							// Each row gets its own connection, which is opened and disposed
							// around the insert below.
							var p = new NpgsqlCommand("INSERT INTO " + tableName +
								" (", new NpgsqlConnection(DGSqlPClientStatic.ConnectionString));
							string valueList = string.Empty;
							for (int i = 0; i < reader.FieldCount; i++)
							{
								if (reader.GetName(i) == idFieldName)
								{
									p.Parameters.AddWithValue("p" + i, idS);
								}
								else
								{
									if (reader.GetName(i) == parentIdFieldName)
									{
										// A null parent reads as an empty string, which the Guid
										// constructor rejects; the exception is shown below and
										// that row is not inserted.
										parentId = new Guid(reader.GetValue(i).ToString());
									}
									p.Parameters.AddWithValue("p" + i, reader.GetValue(i));
								}
								valueList = valueList + "@p" + i + ",";
								p.CommandText = p.CommandText + reader.GetName(i) + ",";
								// Each field appends "name," and "@pi,"; on the last field both
								// trailing commas are cut, so fields id, name give "(id,name)
								// VALUES( @p0,@p1)".
								if (i == reader.FieldCount - 1)
								{
									valueList = valueList.Substring(0, valueList.Length - 1);
									p.CommandText = p.CommandText.Substring(0, p.CommandText.Length - 1);
								}
							}
							p.CommandText = p.CommandText + ") VALUES( " + valueList + ")";
							using (p.Connection)
							{
								p.Connection.Open();
								p.ExecuteNonQuery();
							}
						}
						catch (Exception ex)
						{
							// An insert error is shown, and the loop goes on with the next row.
							MessageBox.Show(ex.ToString());
						}
					}
				}
			}
			return parentId;

		}

		/// <summary>
		/// То же для резервной копии на MS SQL Server (source).
		/// </summary>
		static Guid parametrs_sql_for_SQLSERVER(string tableName, Guid id, string idFieldName, Guid idS, string parentIdFieldName,
			IConnectionCover source, string newName)
		{
			Guid parentId = Guid.Empty;
			// Only the select differs: the table name is bracketed for SQL Server, while rows are
			// still written through Npgsql to the program's database.
			string selectSql = "SELECT * FROM [" + tableName + "] WHERE " + idFieldName + " = '" + id + "'";

			IDataReader reader = null;
			bool readerOpened = false;

			try
			{
				reader = source.Query(selectSql).CreateDataReader();
				readerOpened = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			if (readerOpened)
			{
				while (reader.Read())
				{
					try
					{
						var p = new NpgsqlCommand("INSERT INTO " + tableName +
							" (", new NpgsqlConnection(DGSqlPClientStatic.ConnectionString));
						string valueList = string.Empty;
						for (int i = 0; i < reader.FieldCount; i++)
						{
							if (reader.GetName(i) == idFieldName)
							{
								p.Parameters.AddWithValue("p" + i, idS);
							}
							else
							{
								if (reader.GetName(i) == parentIdFieldName)
								{
									parentId = new Guid(reader.GetValue(i).ToString());
								}
								p.Parameters.AddWithValue("p" + i, reader.GetValue(i));
							}
							valueList = valueList + "@p" + i + ",";
							p.CommandText = p.CommandText + reader.GetName(i) + ",";
							if (i == reader.FieldCount - 1)
							{
								valueList = valueList.Substring(0, valueList.Length - 1);
								p.CommandText = p.CommandText.Substring(0, p.CommandText.Length - 1);
							}
						}
						p.CommandText = p.CommandText + ") VALUES( " + valueList + ")";
						using (p.Connection)
						{
							p.Connection.Open();
							p.ExecuteNonQuery();
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.ToString());
					}
				}

			}
			return parentId;
		}

		#endregion Helpers
	}
}
