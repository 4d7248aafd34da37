// Stands in for the missing FenroTro.DaFile library: the base of the program's binary file writers
// (the estimate cost writer of 040 builds on it; it writes nothing yet, see the README).
namespace FenroTro.DaFile
{
    public abstract class DaBinaryWriter
    {
    }
}
