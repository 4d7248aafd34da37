using System.Reflection;

[assembly: AssemblyTitle("UndoRedoDatabase")]
[assembly: AssemblyVersion("1.0.0.0")]
