// Stands in for the missing ArosCore library (the estimate model): an expanded line of a price and its ending.
namespace ArosCore.Interfaces.Fields
{
    public class ExpandingLine
    {
        public LiEnding Ending { get; set; }
    }
}
