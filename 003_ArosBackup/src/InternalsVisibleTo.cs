// Lets the tests reach the restore of a whole backup (VmBackupItem.RestoreAll) without its confirmation dialog.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Enterprise.Tests")]
