// Lets the settings file (036_FenroTroDaConfig) reach the internal FenroTro.DaSecurity.Extended,
// and the tests the internal key and encryption helpers.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("FenroTroDaConfig")]
[assembly: InternalsVisibleTo("Enterprise.Tests")]
