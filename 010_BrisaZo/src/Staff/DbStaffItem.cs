/*
 * Holds one staff record: id, name, comment and a deleted flag. Equality is by Id alone, and
 * ToString gives the name for display.
 */
using BrisaZo.TypeWork;
using System;
using System.Runtime.CompilerServices;

namespace BrisaZo.Staff
{
    public struct DbStaffItem : IEquatable<DbStaffItem>
    {
        public Guid Id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Comment { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool IsDeleted { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Records with the same Id are equal even if Name, Comment or IsDeleted differ;
        /// object.Equals and GetHashCode keep the default field-wise behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(DbStaffItem other)
        {
            return Id == other.Id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return Name;
        }
    }
}
