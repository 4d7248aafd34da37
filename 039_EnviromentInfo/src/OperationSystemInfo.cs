/*
 * Reports the operating system as a name, a second name in WmiName, a System.Version and a bitness
 * string, all read-only from outside. A static constructor builds one private instance and hands
 * it to FillValues. GetFormatedInfo returns a single string for the whole object.
 */
using System;
using System.Management;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using ArosCommon;

namespace EnviromentInfo
{
    public class OperationSystemInfo : IOperationSystemInfo
    {        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static OperationSystemInfo instance;
        
        /// <summary>
        /// Objects made here are not passed to FillValues, because only the static constructor
        /// calls it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OperationSystemInfo()
        {
        }

        
        /// <summary>
        /// Runs once, before the first use of the type, and on a single thread. An exception from
        /// FillValues leaves the type unusable, and every later access throws
        /// TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static OperationSystemInfo()
        {
            Instance = new OperationSystemInfo();
            FillValues(Instance);
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FillValues(OperationSystemInfo info)
        {
        }

        /// <summary>
        /// Private, so only this class can reach the shared object or replace it.
        /// </summary>
        private static OperationSystemInfo Instance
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

        
        /// <summary>
        /// Hidden from debugger windows so only the public property appears, like the other backing
        /// fields here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string 
            name;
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

        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string 
            wmiName;
        /// <summary>
        /// Kept apart from Name, so the two strings can be set and read independently.
        /// </summary>
        public string WmiName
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

        
        /// <summary>
        /// Backs OsVersion even though the names differ.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Version 
            version;
        /// <summary>
        /// Typed as System.Version rather than text, so callers can compare versions by number: 6.1
        /// is less than 10.0 because Major is compared first, whereas as strings "6.1" sorts after
        /// "10.0".
        /// </summary>
        public Version OsVersion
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

        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string 
            bitness;
        /// <summary>
        /// Held as text, so callers must compare it as a string rather than as a number.
        /// </summary>
        public string Bitness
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

        /// <summary>
        /// A getter with no backing field, so the text is produced on each read rather than stored.
        /// </summary>
        public string GetFormatedInfo {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
    }
}
