/*
 * Describes a normative base by Id, Name and kind, with an Empty value whose Name is the localized
 * noString resource.
 */
using System;
using CaltabexLocalization;

namespace ElneRa
{
    public struct NormativeBaseInfo : IEquatable<NormativeBaseInfo>
    {
        private Guid _id;
        private string _name;
        private Guid _kindNormativeBase;

        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The kind of the base, one of the KindNormativeBase values.
        /// </summary>
        public Guid KindNormativeBase
        {
            get { return _kindNormativeBase; }
            set { _kindNormativeBase = value; }
        }

        /// <summary>
        /// The base's name; Resources.noString, as Empty's, for a base without one.
        /// </summary>
        public String ShortName { get { return String.IsNullOrEmpty(_name) ? Resources.noString : _name; } }

        public static NormativeBaseInfo Empty = new NormativeBaseInfo() { Id = Guid.Empty, Name = Resources.noString };

        /// <summary>
        /// Compares both Id and Name, Name by ordinal string equality, so equal Ids with different
        /// names are unequal.
        /// </summary>
        public bool Equals(NormativeBaseInfo other)
        {
            return _id.Equals(other._id) && string.Equals(_name, other._name);
        }

        /// <summary>
        /// Returns Name, which is null on a default instance.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
