// Lets the tests reach the restore of a whole backup (VmBackupItem.RestoreAll) without its confirmation dialog,
// and the program's connection manager (ArosLeader) the program's connection string.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Enterprise.Tests")]
[assembly: InternalsVisibleTo("ArosLeader")]
