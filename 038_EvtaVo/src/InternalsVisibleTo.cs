// Lets the program's connection manager (ArosLeader) name the old main base's file (File.dbsMainName).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ArosLeader")]
