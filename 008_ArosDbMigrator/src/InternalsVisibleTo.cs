// Lets the tests reach the internal row filters.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Enterprise.Tests")]
