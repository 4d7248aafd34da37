// Stands in for the missing DaNetCaltabex library: a line ending of an old estimate.
namespace DaNetCaltabex
{
    public interface ICaltabex2000LineEndingRecord
    {
        int Name { get; }

        int EndingType { get; }

        float Percent { get; }

        float Koeff { get; }

        string Type2 { get; }
    }
}
