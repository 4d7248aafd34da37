/*
 * Holds one kind of work read from the database: its id, trimmed name and the code of the estimate
 * system it belongs to. Identity is the Id alone.
 */
using System;
using System.Runtime.CompilerServices;
using ArosCommon;

namespace BrisaZo.TypeWork
{
    public struct DbTypeWork : IEquatable<DbTypeWork>
    {
        public Guid Id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// System code compared against DbTypeSystem.TypeSystem; 0 marks a work kind tied to no
        /// system.
        /// </summary>
        public int TypeSystem { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Сравнивает по ссылке (Id)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(DbTypeWork other)
        {
            return Id == other.Id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Id is Guid.Empty, so Empty also equals default(DbTypeWork) under Equals.
        /// </summary>
        public static readonly DbTypeWork Empty;

        static DbTypeWork()
        {
            Empty.Id = Guid.Empty;
            Empty.Name = "";
            Empty.TypeSystem = 0;
        }
    }
}
