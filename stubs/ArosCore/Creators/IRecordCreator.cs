// Stands in for the missing ArosCore library (the estimate model): what makes new records of an estimate.
namespace ArosCore.Creators
{
    public interface IRecordCreator
    {
    }
}
