// Stands in for the missing CaltabexDatabase.Postgresql library: helpers over records and record lists.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ArosCore.Interfaces.Records;

namespace CaltabexDatabase.Postgresql.Estimate
{
    public static class RecordListExtensions
    {
        /// <summary>
        /// A new record of the same kind holding the same values.
        /// </summary>
        public static IEstimateRecord GetPopulatedNewRecord(this IEstimateRecord record)
        {
            var memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
            return (IEstimateRecord)memberwiseClone.Invoke(record, null);
        }

        public static Type GetObjectType(this IEstimateRecord record)
        {
            return record.GetType();
        }

        /// <summary>
        /// Splits the items into groups of one owner id (the id at the same position) and one key,
        /// in the order the groups first appear.
        /// </summary>
        public static List<List<T>> Split<T, TKey>(this IList<T> items, IList<Guid> ownerIds, Func<T, TKey> key)
        {
            return items.Select((item, index) => new { item, owner = ownerIds[index] })
                .GroupBy(x => new { x.owner, key = key(x.item) })
                .Select(group => group.Select(x => x.item).ToList())
                .ToList();
        }

        /// <summary>
        /// Puts the items for which the key is true last, keeping the order within each part.
        /// </summary>
        public static void Sort<T>(this List<T> items, Func<T, bool> key)
        {
            var sorted = items.OrderBy(key).ToList();
            items.Clear();
            items.AddRange(sorted);
        }
    }
}
