/*
 * Defines a serializable drag payload, derived from ArosDragObject, that carries a schema id,
 * DatePut, a code, a name and a byte array of data. Every property except IdSchema has a private
 * setter, so outside code can read these values but not change them. IdSchema has no setter at
 * all.
 */
namespace ZalviRix
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Marked serializable so the whole object, including the byte array in _data, can travel as
    /// drag data through binary serialization.
    /// </summary>
    [Serializable]
    public class IndexDragObject : ArosDragObject
    {
        /// <summary>
        /// The backing fields are hidden from debugger variable windows, so their state is
        /// inspected through the public properties instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Guid _datePut;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _data;

        public Guid IdSchema
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Guid);
            }
        }

        public Guid DatePut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Guid);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
            }
        }

        public string Code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
            }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
            }
        }

        public byte[] Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
            }
        }
    }
}
