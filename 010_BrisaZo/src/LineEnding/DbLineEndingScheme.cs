/*
 * Holds one line-ending scheme row as a value type: its region, whether it is the region's
 * default, and its long and short descriptions. Equality is decided by Id alone.
 */
using System;
using DaNet25f.Data;

namespace BrisaZo.LineEnding
{
    public struct DbLineEndingScheme : IEquatable<DbLineEndingScheme>
    {
        private Guid _id;
        private string _name;
        private string _region;
        private bool _isDefault;
        private string _description;
        private string _shortDescription;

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
        /// FilterByRegion treats a null Region as belonging to the reserved region group.
        /// </summary>
        public string Region
        {
            get { return _region; }
            set { _region = value; }
        }

        /// <summary>
        /// Find uses this flag to pick a scheme when the caller asks for the region's default.
        /// </summary>
        public bool IsDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string ShortDescription
        {
            get { return _shortDescription; }
            set { _shortDescription = value; }
        }

        /// <summary>
        /// Compares only Id, so schemes that differ in any other field are still equal when their
        /// ids match.
        /// </summary>
        public bool Equals(DbLineEndingScheme other)
        {
            return _id.Equals(other._id);
        }
    }
}
