using System;
using System.Data;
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
using List_Table;
using List_Table.interfaces;
using Configurator;
using LeaderSettings;
using Npgsql;

namespace ArosBackup
{
	internal class VmDisplayBackupList : VmOkCancel, Estimate_Call
	{
		private WindowsFormsHost _content;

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

		private void Init()
		{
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

		private void ControlOnUpdateAllButtons(object sender, EventArgs eventArgs)
		{
			return;
		}
		#region Properties

		public string Title
		{
			get
			{
			    return null;
			}
		}

		public WindowsFormsHost Content
		{
			get { 
                return null; }
			protected set { }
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
			return;
		}


		#endregion Commands

		#region Helpers

		void Estimate_Call.Open_Estimate(int mode, Guid Id, Guid currentParent, string nam, Table_Template im, string whatEstimate)
		{
			return;
		}

		void Estimate_Call.Open_Estimate(int mode, Guid Id, bool isTurbo, Guid currentParent, string nam, Table_Template im, string whatEstimate)
		{
			return;
		}

		public void OpenAct(int mode, bool isTurbo, Guid idAct, Guid id, Guid currentParent, string nam, Table_Template im, string whatEstimate)
		{
			return;
		}

		private void Restore(IWaitDialog dialog = null)
		{
			return;
		}

		private void estimate_connections_RESTORE(
				string mainTableName,
				Guid idCurrentEst,
				Guid newEstimateGuid, string estimateTableName)
		{
			return;
		}

		static Guid parametrs_sql(string tableName, Guid id, string idFieldName, Guid idS, string parentIdFieldName,
			IDataReader q)
		{
			Guid parentId = Guid.Empty;
			{
				string str = "SELECT * FROM " + tableName + " WHERE " + idFieldName + " = '" + id + "'";

				DGSqlPClientStatic.KillCommand(0);
				bool mod_IM = false;

				try
				{
					mod_IM = DGSqlPClientStatic.ExecuteReader(0, str, q);
				}
				catch (Exception eee)
				{
					MessageBox.Show(eee.ToString());
				}

				if (mod_IM)
				{
					while (q.Read())
					{
						try
						{
							var p = new NpgsqlCommand("INSERT INTO " + tableName +
								" (" + idFieldName + ", ", new NpgsqlConnection(DGSqlPClientStatic.ConnectionString));
							string p_v = string.Empty;
							for (int i = 0; i < q.FieldCount; i++)
							{
								if (q.GetName(i) == idFieldName)
								{
									p_v = p_v + "'" + idS + "',";
								}
								else
								{
									if (q.GetName(i) == parentIdFieldName)
									{
										p_v = p_v + "'" + idS + "',";
										parentId = new Guid(q.GetValue(i).ToString());
									}
									else
									{
										p_v = p_v + "'" + q.GetValue(i).ToString().Replace("'", "''") + "',";
									}
								}
								if (i == q.FieldCount - 1)
								{
									p_v = p_v.Substring(0, p_v.Length - 1);
								}
							}
							p.CommandText = p.CommandText + q.GetName(q.FieldCount - 1) + ") VALUES( " + p_v + ")";
							DGSqlPClientStatic.KillCommand(0);
							DGSqlPClientStatic.ExecuteGeneric(0, p.CommandText.ToString(),
								p.Connection);
						}
						catch (Exception r)
						{
							MessageBox.Show(r.ToString());
						}
					}
				}
			}
			return parentId;

		}

		static Guid parametrs_sql_for_SQLSERVER(string tableName, Guid id, string idFieldName, Guid idS, string parentIdFieldName,
			IDataReader q, string newName)
		{
			Guid parentId = Guid.Empty;
			string str = "SELECT * FROM [" + tableName + "] WHERE " + idFieldName + " = '" + id + "'";

			DGSqlMsClientStatic.KillCommand(0);
			bool mod_IM = false;

			try
			{
				mod_IM = DGSqlMsClientStatic.ExecuteReaderMs(0, str, q);
			}
			catch (Exception eee)
			{
				MessageBox.Show(eee.ToString());
			}
			if (mod_IM)
			{
				while (q.Read())
				{
					try
					{
						var p = new NpgsqlCommand("INSERT INTO " + tableName +
							" (" + idFieldName + ", ", new NpgsqlConnection(DGSqlPClientStatic.ConnectionString));
						string p_v = string.Empty;
						for (int i = 0; i < q.FieldCount; i++)
						{
							if (q.GetName(i) == idFieldName)
							{
								p_v = p_v + "'" + (newName ?? string.Empty).Replace("'", "''") + "',";
							}
							else
							{
								if (q.GetName(i) == parentIdFieldName)
								{
									p_v = p_v + "'" + idS + "',";
									parentId = new Guid(q.GetValue(i).ToString());
								}
								else
								{
									if (q[i].GetType() == typeof(string))
									{
										p_v = p_v + "'" + q.GetValue(i).ToString().Replace("'", "''") + "',";
									}
									else
									{
										p_v = p_v + "" + q.GetValue(i) + ",";
									}
								}
							}
							if (i == q.FieldCount - 1)
							{
								p_v = p_v.Substring(0, p_v.Length - 1);
							}
						}
						p.CommandText = p.CommandText + q.GetName(0) + ") VALUES( " + p_v + ")";
						DGSqlPClientStatic.KillCommand(0);
						DGSqlPClientStatic.ExecuteGeneric(0, p.CommandText.ToString(),
							p.Connection);
					}
					catch (Exception r)
					{
						MessageBox.Show(r.ToString());
					}
				}

			}
			return parentId;
		}

		#endregion Helpers
	}
}
