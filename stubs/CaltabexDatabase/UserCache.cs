// Stands in for the missing CaltabexDatabase library: a connection's cache: one slot per kind of record and type system.
using System.Collections.Generic;

namespace CaltabexDatabase
{
    public class UserCache
    {
        public const string CacheMaterials = "Materials";
        public const string CacheMachines = "Machines";
        public const string CachePrices = "Prices";
        public const string CacheCodificators = "Codificators";
        public const string CacheProjectPrices = "ProjectPrices";

        private readonly Dictionary<(string, int), object> _slots = new Dictionary<(string, int), object>();

        public bool NotExist(string cache, int typeSystem) => !_slots.ContainsKey((cache, typeSystem));

        public void Store(string cache, int typeSystem, object value) => _slots[(cache, typeSystem)] = value;

        public object Get(string cache, int typeSystem) => _slots.TryGetValue((cache, typeSystem), out var value) ? value : null;
    }
}
