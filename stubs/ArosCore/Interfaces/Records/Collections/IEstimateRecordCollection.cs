// Stands in for the missing ArosCore library (the estimate model): the records of one kind that a record holds.
using System.Collections.Generic;

namespace ArosCore.Interfaces.Records.Collections
{
    public interface IEstimateRecordCollection<T> : IList<T>
    {
    }
}
