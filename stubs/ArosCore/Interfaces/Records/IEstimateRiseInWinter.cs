// Stands in for the missing ArosCore library (the estimate model): a record of an estimate (RiseInWinter).
namespace ArosCore.Interfaces.Records
{
    public interface IEstimateRiseInWinter : IEstimateRecord
    {
    }
}
