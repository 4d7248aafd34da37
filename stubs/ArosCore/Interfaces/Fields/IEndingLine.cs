// Stands in for the missing ArosCore library (the estimate model): a field of a record (EndingLine).
namespace ArosCore.Interfaces.Fields
{
    public interface IEndingLine
    {
    }
}
