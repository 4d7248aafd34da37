// Stands in for the missing ArosCore library (the estimate model): settings of an estimate (IndexSchemeInfo).
namespace ArosCore.Classes.Estimate
{
    public class IndexSchemeInfo
    {
    }
}
