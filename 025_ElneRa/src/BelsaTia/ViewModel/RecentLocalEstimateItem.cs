/*
 * Identifies a recently opened local estimate by its Id and display Name.
 */
using System;

namespace BelsaTia.ViewModel
{
    public struct RecentLocalEstimateItem : IEquatable<RecentLocalEstimateItem>
    {
        private Guid _id;
        private string _name;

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
        /// Only Id is compared, so two items with the same Id but different names are equal.
        /// </summary>
        public bool Equals(RecentLocalEstimateItem other)
        {
            return _id.Equals(other._id);
        }
    }
}
