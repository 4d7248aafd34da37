/*
 * Result of a filter run keyed by filterable-item Guid: each item maps to string results, found
 * either by the item or by its id, with a per-property check, and Count and Keys over the stored
 * ids.
 */
using System;
using System.Collections.Generic;

namespace ElneRa.Filter
{
    /// <summary> Filter Algorithm Result Class Interface (DLL Object) </summary>
    public interface IFilterRezult
    {
        IEnumerable<String> GetRezult(IFilterableItem item);
        IEnumerable<String> GetRezult(Guid filterableItemId);
        Boolean HaveRezult(Guid filterableItemId);
        Boolean HaveRezult(IFilterableItem item);
        Boolean HaveRezultProperty(Guid filterableItemId, Guid propertyId);

        Int32 Count { get; }
        IEnumerable<Guid> Keys { get; }
    }
}
