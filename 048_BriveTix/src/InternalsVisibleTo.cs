// Lets the tests reach the tree browsers' grid (TreeFormBrowser) to pick rows as a user does.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Enterprise.Tests")]
