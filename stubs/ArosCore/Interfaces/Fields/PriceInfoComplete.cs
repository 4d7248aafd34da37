// Stands in for the missing ArosCore library (the estimate model): what a price knows of its expanded lines.
using System.Collections.Generic;

namespace ArosCore.Interfaces.Fields
{
    public class PriceInfoComplete
    {
        public List<ExpandingLine> Expanding { get; } = new List<ExpandingLine>();
    }
}
