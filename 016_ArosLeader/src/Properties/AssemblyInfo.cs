/*
 * Lets the tests reach the program's internal classes (the edit dialogs' view models, the
 * reference tools).
 */
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Enterprise.Tests")]
