/*
 * Records which parts of an entry changed: anything at all, the type system, the data, the names
 * and the title. Each flag is a plain settable property, so nothing clears the flags automatically
 * and callers must reset them themselves.
 */
using System;
using Codificator13.Annotations;

namespace Codificator13.ViewModel
{
    public class Modify
    {
        private bool modified;
        private bool modifiedTypeSystem;
        private bool modifiedData;
        private bool modifiedNames;
        public void Change<T>(WhatChange _whatChange, ref T _oldVal, T _newVal, [NotNull] Action _doIfChange) { }
        public void Change<T>(WhatChange _whatChange, T _oldVal, T _newVal, [NotNull] Action<T> _doIfChange) { }
     
        /// <summary>
        /// Kept independently of the specific flags, so setting ModifiedNames does not also set
        /// Modified.
        /// </summary>
        public bool Modified { get { return modified; } set { modified = value; } }
        public bool ModifiedTypeSystem { get { return modifiedTypeSystem; } set { modifiedTypeSystem = value; } }
        public bool ModifiedData { get { return modifiedData; } set { modifiedData = value; } }
        public bool ModifiedNames { get { return modifiedNames; } set { modifiedNames = value; } }
        public bool ModifiedTitle { get; set; }

        /// <summary>
        /// The marks CVM_Item assigns: a fresh one of an inserted entry, or of an untouched one.
        /// </summary>
        public static Modify Insert => new Modify { Modified = true };
        public static Modify NotModified => new Modify();

        /// <summary>
        /// The single fields CVM_Group's Set methods mark.
        /// </summary>
        public bool Name { get; set; }
        public bool Code { get; set; }
        public bool Version { get; set; }
        public bool FullName { get; set; }
        public bool Font { get; set; }
    }
}
