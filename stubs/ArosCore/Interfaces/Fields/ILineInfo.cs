// Stands in for the missing ArosCore library (the estimate model): which line of a total is read: the field, the price field and the line id.
using System;

namespace ArosCore.Interfaces.Fields
{
    public interface ILineInfo
    {
        string Field { get; set; }

        string PriceField { get; set; }

        Guid LineId { get; set; }
    }
}
