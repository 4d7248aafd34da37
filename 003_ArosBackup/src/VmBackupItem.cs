using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Windows;
using System.Windows.Input;
using ArosCommon;
using ArosCommon.ModeCreateBackup;
using CaltabexCommonWpf;
using CaltabexCommonWpf.BaseViewModel;
using TalbeTro;
using DaNet25f.Data;
using LeaderSettings;
using Microsoft.Win32;
using Npgsql;
using Environment = System.Environment;

namespace ArosBackup
{
	/// <summary>
	/// Элемент списка резервных копий
	/// </summary>
	public class VmBackupItem : SimpleVM
	{
		string _name; //Имя папки резервной копии
		DirectoryInfo _path; // Путь к папке резервной копии


		private VmBackupList _list;
		private ICommand _showBackup;
		private ICommand _deleteBackup;
		private ICommand _restoreAllFromBackupCommand;

		public VmBackupItem()
		{
		}

		public string Name
		{
			get
			{
			    return null;
			}
			set { }
		}

		public DirectoryInfo Path
		{
			get
			{
			    return null;
			}
			set { }
		}

		public VmBackupList BackupList
		{
			get
			{
			    return null;
			}
			set { }
		}

		public ICommand ShowBackup
		{
			get
			{
			    return null;
			}
			private set { }
		}

		public ICommand DeleteBackup
		{
			get
			{
			    return null;
			}
			private set { }
		}

		public ICommand RestoreAllFromBackupCommand
		{
			get
			{
			    return null;
			}
			private set { }
		}


		private void ExecuteRestoreAllFromBackupCommand(IWaitDialog waitDialog)
		{
			return;
		}

		/// <summary>
		/// Показать резервную копию.
		/// </summary>
		private void ShowBackupCommand(IWaitDialog waitDialog)
		{
		}

		private void ShowBackupCommandClean(string serverFolderInTemp, string tempFolder)
		{
			return;
		}

		/// <summary>
		/// Удалить резервную копию
		/// </summary>
		private void ExecuteDeleteCommand()
		{
			return;
		}
	}
}
