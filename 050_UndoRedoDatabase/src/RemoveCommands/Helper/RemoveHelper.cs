/*
 * Prunes a map from record id to previous id, where the entries form chains through their previous
 * ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace UndoRedoDatabase.RemoveCommands.Helper
{
    internal static class RemoveHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemoveLinkedKeys(IDictionary<Guid, Guid?> set)
        {
            // Each pass removes every entry whose key no other entry names as its previous id,
            // that is the current chain ends, and then looks for the new ends. With A (no
            // previous), B (after A) and C (after B), the passes remove C, then B, then A. Entries
            // that lie on a cycle never become ends and stay in the map.
            var queries = set.Where(value => set.All(s => s.Value != value.Key)).ToList();
            do //This thing is reversed so it should actually add properly
            {
                var forRemoving = new List<Guid>();
                foreach (var query in queries)
                {
                    forRemoving.Add(query.Key);
                    var item = set.SingleOrDefault(s => query.Key == s.Value);
                    if (item.Key != Guid.Empty) queries.Add(item);
                }
                foreach (var key in forRemoving)
                {
                    set.Remove(key);
                }

                queries = set.Where(value => set.All(s => s.Value != value.Key)).ToList();
            } while (queries.Any());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RemoveLinkedKeysRecursively(Guid id, IDictionary<Guid, Guid?> set)
        {
            // Removes id, then follows its previous id back toward the head and removes each entry
            // it passes. An id missing from the map gives a default pair with a null previous id,
            // which stops the walk.
            var entry = set.SingleOrDefault(gu => gu.Key == id);
            var lastId = entry.Key;
            var previousId = entry.Value;
            set.Remove(lastId);

            if (!previousId.HasValue) return;
            RemoveLinkedKeysRecursively(previousId.Value, set);
        }
    }
}
