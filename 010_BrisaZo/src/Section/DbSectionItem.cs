/*
 * Holds one section row as a value type, with equality decided by Id alone; Name shows the
 * description together with the type-system number.
 */
using System;
using DaNet25f.Data;

namespace BrisaZo.Section
{
    public struct DbSectionItem : IEquatable<DbSectionItem>
    {
        private Guid _id;
        private string _name;
        private int _typeSystem;
        private bool _isDeleted;
        /// <summary>
        /// Fixed entry with an empty Guid and the classic section text; it is not what GetItem
        /// returns for a missing id.
        /// </summary>
        public static readonly DbSectionItem Empty = new DbSectionItem
        {
            Id = Guid.Empty,
            Description = Nomenclature.Null.SECTION.CLASSIC,
            TypeSystem = 0
        };

        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Description
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Computed each time; Description "Cutting" with TypeSystem 2 gives "Cutting (2)".
        /// </summary>
        public string Name
        {
            get 
            {
                return string.Format("{0} ({1})", Description, TypeSystem); 
            }
        }

        public int TypeSystem
        {
            get { return _typeSystem; }
            set { _typeSystem = value; }
        }

        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        /// <summary>
        /// Compares only Id, so two items with the same Id but different descriptions are equal.
        /// </summary>
        public bool Equals(DbSectionItem other)
        {
            return _id.Equals(other._id);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
