// Lets the tests reach the tree browsers' grid (TreeFormBrowser) to pick rows as a user does, and the
// program's list screens (ArosLeader's TreeFormViewControl) reach the browser they host.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Enterprise.Tests")]
[assembly: InternalsVisibleTo("ArosLeader")]
