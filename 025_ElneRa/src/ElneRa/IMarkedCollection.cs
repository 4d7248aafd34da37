/*
 * A collection of marked records of one mark type, enumerable as IMarkType, with single, range and
 * all-of-type marking, single and bulk unmarking, and a MarkChanged event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElneRa.Interfaces;


namespace ElneRa
{
    public interface IMarkedCollection : IEnumerable<IMarkType>
    {
        int MarkType { get; }
        bool IsEmpty { get; }
        void Mark(IMarkType item);
        void UnMark(IMarkType item);
        void UnMark(ICollection<IMarkType> items);
        void Mark(IMarkType from, IMarkType to);
        void MarkAll(IMarkType type);
        bool IsMarked(IMarkType item);
        void Clear();
        event EventHandler<MarkChangedEventArgs> MarkChanged; 
    }
}
