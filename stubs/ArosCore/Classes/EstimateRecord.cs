// Stands in for the missing ArosCore library (the estimate model): the common part of the records below: an id, the table it is kept in, its volume table and the record before it there.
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

        /// <summary>The record before this one in its volume table (null for the first), as 050's bulk commands order them.</summary>
        public Guid? PreviousId { get; set; }

        public IList<IEstimateRecord> ArticleList { get; } = new List<IEstimateRecord>();
    }
}
