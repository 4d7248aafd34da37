// Stands in for the missing ArosCore library (the estimate model): a line info of its own, copied from another.
using System;
using ArosCore.Interfaces.Fields;

namespace ArosCore.Classes.LineInfo
{
    public class PriceLineInfo : ILineInfo
    {
        public string Field { get; set; }

        public string PriceField { get; set; }

        public Guid LineId { get; set; }
    }
}
