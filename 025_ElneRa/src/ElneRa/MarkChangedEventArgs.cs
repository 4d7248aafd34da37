/*
 * Event data listing the mark types that changed.
 */
using System;
using System.Collections.Generic;
using ElneRa.Interfaces;

namespace ElneRa
{
    public class MarkChangedEventArgs : EventArgs
    {
        public MarkChangedEventArgs(IEnumerable<IMarkType> items)
        {
            Items = items;
        }

        /// <summary>
        /// Wraps one item in a one-element list so handlers always read a sequence; the other
        /// constructor keeps the given sequence as is.
        /// </summary>
        public MarkChangedEventArgs(IMarkType item)
        {
            Items = new List<IMarkType>(1);
            ((List<IMarkType>)Items).Add(item);
        }

        public IEnumerable<IMarkType> Items { get; private set; }
    }
}
