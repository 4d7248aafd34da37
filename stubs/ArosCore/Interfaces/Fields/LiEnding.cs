// Stands in for the missing ArosCore library (the estimate model): the ending of a price's line, which links the line to a
// resource (not ZalviRix.ILiEnding, the charges of a scheme).
namespace ArosCore.Interfaces.Fields
{
    public class LiEnding
    {
        public LiEndingExpand Expand { get; set; } = new LiEndingExpand();
    }
}
