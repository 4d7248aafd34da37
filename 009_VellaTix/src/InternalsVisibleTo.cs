// Lets the program's start and the tests reach the internal structure descriptions.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Enterprise.Tests")]
[assembly: InternalsVisibleTo("ArosLeader")]
