using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ArosBackup
{
	// ======================================

	class BackupItemComparer : IComparer<VmBackupItem>
	{
		public int Compare(VmBackupItem x, VmBackupItem y)
		{
			// Считаем, что имя создано из даты.
			// Возьмем часть имени в скобках и преобразуем его в дату
			// Сравним.
			return Get(x.Name).CompareTo(Get(y.Name));
		}

		static DateTime Get(string name)
		{
			// Найдем часть , заключенную в скобки.
			int begin = name.IndexOf('(');
			int end = name.IndexOf(')', begin);
			string dateString = name.Substring(begin + 1, end - begin - 1);
			string[] dateStrings = dateString.Split(new [] {'_'});
			var date = new DateTime(Convert.ToInt32(dateStrings[ 0 ]),
				Convert.ToInt32(dateStrings[ 1 ]),
				Convert.ToInt32(dateStrings[ 2 ]),
				Convert.ToInt32(dateStrings[ 3 ]),
				Convert.ToInt32(dateStrings[ 4 ]),
				Convert.ToInt32(dateStrings[ 5 ]));
			return date;
		}
	}

	// ======================================
}
