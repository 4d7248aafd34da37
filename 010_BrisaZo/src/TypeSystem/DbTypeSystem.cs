/*
 * Holds one estimate system type: id, trimmed name, display order, numeric code and the EnableIn
 * text that list subclasses filter with LIKE. Two values are equal under Equals when their Ids
 * match.
 */
using System;
using System.Runtime.CompilerServices;
using ArosCommon;

namespace BrisaZo.TypeSystem
{
    public struct DbTypeSystem : IEquatable<DbTypeSystem>
    {
        public Guid Id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public int Order { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public int TypeSystem { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string EnableIn { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Сравнивает по ссылке (Id)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(DbTypeSystem other)
        {
            return Id == other.Id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Empty has an empty Name, and its EnableIn holds the same text the price list matches,
        /// whereas default(DbTypeSystem) has both null; Equals treats the two as equal since both
        /// Ids are Guid.Empty.
        /// </summary>
        public static readonly DbTypeSystem Empty;

        static DbTypeSystem()
        {
            Empty.Id = Guid.Empty;
            Empty.Name = "";
            Empty.TypeSystem = 0;
            Empty.EnableIn = "ВИС+";
        }
    }
}
