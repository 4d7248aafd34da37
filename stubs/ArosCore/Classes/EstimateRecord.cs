// Stands in for the missing ArosCore library (the estimate model): the common part of the records below: an id, the table it is kept in and its volume table.
using System;
using System.Collections.Generic;
using ArosCore.Interfaces.Records;

namespace ArosCore.Classes
{
    public abstract class EstimateRecord : IEstimateRecord
    {
        public Guid Id { get; set; } = Guid.NewGuid();

        public virtual string TableName => GetType().Name;

        public Guid VolumeTableId { get; set; }

        public IList<IEstimateRecord> ArticleList { get; } = new List<IEstimateRecord>();
    }
}
