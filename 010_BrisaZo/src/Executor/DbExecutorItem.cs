/*
 * Holds one performer record with an id, a display name and a deleted flag.
 */
using System;
using xArosLib;
using CaltabexLib16.Utils;
using CaltabexLib.Data;

namespace BrisaZo.Executor
{
    /// <summary>
    /// Запись справочника исполнителей
    /// </summary>
    public struct DbExecutorItem : IEquatable<DbExecutorItem>
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public bool IsDeleted { get; set; }

        /// <summary>
        /// ToString returns Name value in all non-empty cases
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Name;
        }

        #region Implementation of IEquatable<DbExecutorItem>

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(DbExecutorItem other)
        {
            // Only Name is compared, case-sensitively; Id and IsDeleted are ignored. A default
            // item has a null Name, so it equals any item whose Name is null, and callers rely on
            // this to spot a FirstOrDefault miss.
            return  Name == null ? other.Name == null : Name.Equals(other.Name);
        }
        #endregion
    }
}
