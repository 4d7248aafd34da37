/*
 * Defines a serializable drag-and-drop payload derived from ArosDragObject. All instances share
 * one static Guid-keyed dictionary, which the static constructor builds once. Each instance holds
 * its own readonly _guid and a _str field that is hidden from debugger views.
 */
namespace ZalviRix
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Serialization covers only instance fields such as _str and _guid, so the static _values
    /// dictionary stays in the current process and never travels with the object.
    /// </summary>
    [Serializable]
    public class DragObject : ArosDragObject
    {
        private static readonly Dictionary<Guid, object> _values;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _str;
        private readonly Guid _guid;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DragObject()
        {
            _values = new Dictionary<Guid, object>();
        }

        public object ArosObject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public string Str
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }
    }
}
