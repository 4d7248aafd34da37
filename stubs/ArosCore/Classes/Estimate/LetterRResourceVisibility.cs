// Stands in for the missing ArosCore library (the estimate model): which resources an estimate shows in letter-R mode.
namespace ArosCore.Classes.Estimate
{
    public class LetterRResourceVisibility
    {
    }
}
