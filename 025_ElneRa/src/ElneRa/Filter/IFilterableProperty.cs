/*
 * Holds one searchable value of a filterable item as a property id and its text.
 */
using System;
namespace ElneRa.Filter
{
    public interface IFilterableProperty
    {
        Guid PropertyId { get; }
        string TextValue { get; }
    }
}
