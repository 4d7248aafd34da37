/*
 * Keeps process-wide lists of items copied from a tree so that a later paste can read them back.
 * CopyList is untyped, and ListCopy holds Copy_class records. The static constructor creates both
 * once, and every caller shares them.
 */
namespace ZalviRix
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public abstract class CopyCover
    {
        public static ArrayList CopyList;
        public static List<Copy_class> ListCopy;

        static CopyCover()
        {
            CopyList = new ArrayList();
            ListCopy = new List<Copy_class>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CopyCover()
        {
        }

        public class Copy_class
        {
            public _Common.Windows.Kind Kind;
            public Guid Id;
            public Guid IdParent;
            public bool Type;
            public string name;
            public int ItemType;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Copy_class()
            {
            }

            /// <summary>
            /// The itemType default of 0 is compiled into each call site, so changing it takes
            /// effect only after callers are rebuilt.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Copy_class(Guid id, Guid idpar, string nam, bool typ, _Common.Windows.Kind kind, int itemType = 0)
            {
            }
        }
    }
}
