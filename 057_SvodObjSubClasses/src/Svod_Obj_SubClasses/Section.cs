/*
 * Describes one estimate section: a name, a number, a Guid, a MinimumNumber to MaximumNumber range
 * and whether it is in the estimate. Each constructor sets only a subset of these, so fields it
 * does not take stay 0 or false.
 */
using System;
using ZalviRix;
using ZalviRix.CaltabexModal.Interfaces;
using System.Runtime.CompilerServices;

namespace Svod_Obj_SubClasses
{
    public class Section
    {
        public string Name;
        public int SectionNumber;

        public Guid Id;

        public int MinimumNumber;
        public int MaximumNumber;

        public bool SectionInEstimate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override  string ToString()
        {
            return Name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Section(string name, Guid id)
        {
            this.Name = name;
            this.Id = id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Section(string name, Guid id, bool sectionInEstimate, int sectionNumber)
        {
            this.Name = name;
            this.Id = id;
            this.SectionInEstimate = sectionInEstimate;
            this.SectionNumber = sectionNumber;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Section(string name, Guid id, bool sectionInEstimate)
        {
            Name = name;
            Id = id;
            SectionInEstimate = sectionInEstimate;
        }

        /// <summary>
        /// For example, new Section("A", id, 3, 7) gives MinimumNumber 3 and MaximumNumber 7, while
        /// SectionNumber stays 0 and SectionInEstimate stays false; a min above the max is not
        /// rejected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Section(string name, Guid id, int min, int max)
        {
            this.Name = name;
            this.Id = id;
            this.MinimumNumber = min;
            this.MaximumNumber = max;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Section(string name, Guid id, int min, int max, bool sectionInEstimate)
        {
            this.Name = name;
            this.Id = id;
            this.MinimumNumber = min;
            this.MaximumNumber = max;
            this.SectionInEstimate = sectionInEstimate;
        }
    }
}
