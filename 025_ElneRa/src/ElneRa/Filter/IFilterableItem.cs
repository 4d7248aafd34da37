/*
 * Wraps one searchable item as an id plus a collection of text properties, each also reachable by
 * its own id.
 */
using System;
using System.Collections.Generic;
namespace ElneRa.Filter
{
    public interface IFilterableItem
    {
        Guid ItemId { get; }
        ICollection<IFilterableProperty> Properties { get; }
        IFilterableProperty GetById(Guid propertyId);
    }
}
