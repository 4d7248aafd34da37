// Lets the tests reach the edit and add operations beneath the dialog, which can't run without WPF.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Enterprise.Tests")]
