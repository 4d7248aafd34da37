// Stands in for the missing ArosCore library (the estimate model): a field of a record (EndingLineApplayInfo).
namespace ArosCore.Interfaces.Fields
{
    public interface IEndingLineApplayInfo
    {
    }
}
