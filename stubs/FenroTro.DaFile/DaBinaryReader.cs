// Stands in for the missing FenroTro.DaFile library: the base of the program's binary file readers
// (the estimate file readers of 040 build on it; they read nothing yet, see the README).
namespace FenroTro.DaFile
{
    public abstract class DaBinaryReader
    {
    }
}
