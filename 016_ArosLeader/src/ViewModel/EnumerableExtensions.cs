/*
 * Turns a sequence into a list of converted items (a grid's column headers into their texts).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ArosLeader.ViewModel
{
    public static class EnumerableExtensions
    {
        public static List<TResult> ConvertToList<T, TResult>(this IEnumerable<T> items, Func<T, TResult> convert)
        {
            return items.Select(convert).ToList();
        }
    }
}
