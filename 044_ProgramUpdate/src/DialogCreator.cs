/*
 * Decides whether to show the program update notice, and shows it modally on the WPF dispatcher no
 * more than once per calendar day unless the caller forces it. The caller passes a subkey under
 * HKEY_CURRENT_USER. It is stored in the static RegistryRoot before any registry-backed property
 * is read. Every get and set helper opens that subkey with CreateSubKey, so reads also create it.
 * Closing the notice writes today's date (as invariant text), and the next call compares that date
 * with the current one. DownloadFileList fetches the version records from the url argument (the
 * update site's list) and sorts them, newest first; the notice shows only when the newest of them is
 * newer than the version stored at the last notice, which it then becomes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using ArosCommon;
using CaltabexCommonWpf;
using System.Windows.Threading;
using System.Threading.Tasks;
using System.IO;
using Microsoft.Win32;

namespace ProgramUpdate
{
	public class DialogCreator : AbstractDialogCreator
	{
		private static DialogCreator _instance;
		public static DialogCreator Instance
		{
			get
			{
				// The instance is created on first access and reused, and ShowNotyfyWindow reaches
				// ViewModelToWindow through it.
				return _instance ?? (_instance = new DialogCreator());
			}			
		}        

		private static Window Create(object vm)
		{
			return new ProgramUpdateNotifyWindow
			{
				DataContext = vm,
				WindowStartupLocation = WindowStartupLocation.CenterScreen
			};
		}

		protected override Window ViewModelToWindow(object vm)
		{
			return Create(vm);
		}

		public void ShowNotyfyWindowAsync(string url, string registryRoot, bool forceShow = false, IWaitDialog waitDialog = null)
		{
			// Returns at once because the delegate runs ShowNotyfyWindow on a thread-pool thread,
			// which then starts a task that marshals back to the UI thread.
			new Action(() => ShowNotyfyWindow(url, registryRoot, forceShow, waitDialog)).BeginInvoke(null, null);
		}

		public void ShowNotyfyWindow(string url, string registryRoot, bool forceShow = false, IWaitDialog waitDialog = null)
		{
			Task.Factory.StartNew(() =>
			{
				// Dispatcher.Invoke blocks the task's thread until the lambda ends, including the
				// whole modal ShowDialog, so all window and registry work runs on the UI thread.
				Application.Current.Dispatcher.Invoke(new Action(() =>
				{					
					RegistryRoot = registryRoot;

					if (!NeedShowNewsWindow(forceShow))
						return;

					// The version records are downloaded from the url argument; a failed download or
					// malformed JSON is said when the user asked for the notice, else only logged.
					List<VmVersionInfo> versions;
					try
					{
						versions = UpdateVersions.NewVersion(url, registryRoot);
					}
					catch (Exception ex)
					{
						if (forceShow)
							Logger.LoggerHelpMethods.ShowErrorMessage(ex, "Не удалось получить список версий программы.");
						else
							Exceptions.ShowException(ex);
						return;
					}
					if (versions.Count == 0)
					{
						if (forceShow)
							Logger.LoggerHelpMethods.Dialoger?.InformationDialog("Новых версий программы нет.", null);
						return;
					}

					// The window code below is handed to ShowProgress together with the wait
					// dialog and a caption taken from TextLoader.
					versions.ShowProgress(waitDialog, () =>
					{
						try
						{
							CaltabexCommonWpf.BaseViewModel.Base vm = new VmProgramUpdateNotify();

							Window updNotifyWin = Instance.ViewModelToWindow(vm);

							updNotifyWin.Closed += DlgOnClosed;

							updNotifyWin.ShowDialog();
						}
						catch (Exception ex)
						{
							Exceptions.ShowException(ex);
						}

					}, TextLoader["CommonForm", "MsgDownloadDataCaption"]);
				}));
			});
		}

		private static void DlgOnClosed(object sender, EventArgs eventArgs)
		{
			// Only the date is stored, so closing the notice at any time of day suppresses it
			// until the date changes.
			ProgramUpdateLastShow = DateTime.Now;
		}

		private static bool NeedShowNewsWindow(bool forceShow = false)
		{
			if (forceShow)
				return true;

			// If the stored date is one day and the call comes on the next, the dates differ and
			// this returns true, while a second call the same day returns false. With nothing
			// stored, GetDate yields DateTime.MinValue, so the first run shows the window.
			return DateTime.Now.Date != ProgramUpdateLastShow.Date;
		}

		private static void SetDate(string keyName, string valueName, DateTime dateTime)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
			{
				if (key != null)
					key.SetValue(valueName, dateTime.ToString("o", CultureInfo.InvariantCulture));
			}
		}

		private static DateTime GetDate(string keyName, string valueName)
		{
			// DateTime.MinValue is returned when the key cannot be opened or the value is absent
			// or not a date in the text form SetDate writes.
			DateTime result = DateTime.MinValue;
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
			{
				if (key != null)
				{
					object value = key.GetValue(valueName);
					DateTime date;
					if (DateTime.TryParse(value as string, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date))
						result = date;
				}
			}
			return result;
		}

		private static string RegistryRoot { get; set; }

		private static DateTime ProgramUpdateLastShow
		{
			get { return GetDate(RegistryRoot, "ProgramUpdateLastShow"); }
			set { SetDate(RegistryRoot, "ProgramUpdateLastShow", value.Date); }
		}

		public DialogCreator()
		{
		}
	}

	/// <summary>
	/// The update site's version list and the version stored under the notice's registry key at the
	/// last notice; apart from DialogCreator, whose window base Mono can't load.
	/// </summary>
	internal static class UpdateVersions
	{
		private static string RegistryRoot { get; set; }

		private static string GetFromRegistryRoot(string key)
		{
			string result;
			using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(RegistryRoot))
			{
				result = (rk == null) ? "" : rk.GetValue(key, "").ToString();
			}

			return result;
		}

		private static void SetToRegistryRoot(string key, string value)
		{
			using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(RegistryRoot))
			{
				if (rk != null)
					rk.SetValue(key, value);
			}
		}

		private static int FirstVersionNumberLast
		{
			get { return GetFromRegistryRoot("FirstVersionNumberLast").TryParseInt(); }
			set { SetToRegistryRoot("FirstVersionNumberLast", value.ToStringIgnoreNull()); }
		}

		private static int SecondVersionNumber
		{
			get { return GetFromRegistryRoot("SecondVersionNumber").TryParseInt(); }
			set { SetToRegistryRoot("SecondVersionNumber", value.ToStringIgnoreNull()); }
		}

		private static int ThirdVersionNumber
		{
			get { return GetFromRegistryRoot("ThirdVersionNumber").TryParseInt(); }
			set { SetToRegistryRoot("ThirdVersionNumber", value.ToStringIgnoreNull()); }
		}

		private static string DownloadUrl
		{
			get { return GetFromRegistryRoot("DownloadUrl"); }
			set { SetToRegistryRoot("DownloadUrl", value); }
		}

		/// <summary>
		/// The list at url, newest first, when its newest version is newer than the one stored
		/// under registryRoot; that version and url are stored then. Else an empty list.
		/// </summary>
		internal static List<VmVersionInfo> NewVersion(string url, string registryRoot)
		{
			RegistryRoot = registryRoot;
			List<VmVersionInfo> versions = DownloadFileList(url);
			VmVersionInfo newest = versions.FirstOrDefault();
			if (newest == null || !ObjectHelper.CompareTo(newest.FirstVersionNumber, newest.SecondVersionNumber, newest.ThirdVersionNumber,
				FirstVersionNumberLast, SecondVersionNumber, ThirdVersionNumber))
				return new List<VmVersionInfo>();
			FirstVersionNumberLast = newest.FirstVersionNumber;
			SecondVersionNumber = newest.SecondVersionNumber;
			ThirdVersionNumber = newest.ThirdVersionNumber;
			DownloadUrl = url;
			return versions;
		}

		private static List<VmVersionInfo> DownloadFileList(string url)
		{
			List<VmVersionInfo> result = new List<VmVersionInfo>();

			string listUrl = url ?? Text.UpdateSite.Pop() + Text.Unit.Pop() + Text.Use.Pop() + Text.Onto.Pop() + Text.Who.Pop();
			using (UpdaterWebClient client = new UpdaterWebClient())
			{
				using (Stream stream = client.OpenRead(listUrl))
				{
					if (stream != null)
					{
						result = VmVersionInfo.Deserialise(stream);
					}
				}
			}

			// Items for which ObjectHelper.CompareTo returns true sort first. Identical version
			// triples are ordered by CreateDate ascending, and every other pair returns 1.
			result.Sort((i1, i2) =>
			{
				if (ObjectHelper.CompareTo(i1.FirstVersionNumber, i1.SecondVersionNumber, i1.ThirdVersionNumber,
					i2.FirstVersionNumber, i2.SecondVersionNumber, i2.ThirdVersionNumber))
				{
					return -1;
				}

				if (i1.FirstVersionNumber == i2.FirstVersionNumber &&
					i1.SecondVersionNumber == i2.SecondVersionNumber &&
					i1.ThirdVersionNumber == i2.ThirdVersionNumber)
				{
					return DateTime.Compare(i1.CreateDate, i2.CreateDate);
				}

				return 1;
			});

			return result;
		}
	}
}
