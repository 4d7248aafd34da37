using System.Reflection;

// General Information about an assembly is controlled throug the following 
// set of attributes. Change the values of these to specify who your company is.
// (For example, this is used by the installer to create its entries
// in the Add and Remove Programs list.)
[assembly: AssemblyTitle("UndoRedoCore")]
[assembly: AssemblyDescription("Undo/Redo, храним список команд, при Redo или Undo - сам выполняет или отменяет команду")]

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyCompany("Soft")]
[assembly: AssemblyCulture("")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyProduct("")]
[assembly: AssemblyInformationalVersion("")]
