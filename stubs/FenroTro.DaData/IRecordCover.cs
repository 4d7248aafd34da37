// Stands in for the missing FenroTro.DaData library: a row read through a cover, as an old-database record, and any of its
// values as a type (default when it is missing or does not convert).
using DaNetCaltabex;

namespace FenroTro.DaData
{
    public interface IRecordCover : ICaltabex2000Record
    {
        T GetValue<T>(string field);
    }
}
