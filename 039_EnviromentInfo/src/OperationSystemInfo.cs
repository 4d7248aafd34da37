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
            info.Name = Environment.OSVersion.VersionString;
            info.OsVersion = Environment.OSVersion.Version;
            info.Bitness = Environment.Is64BitOperatingSystem ? "x64" : "x86";
            // The marketing name ("Microsoft Windows 10 Pro"), which OSVersion does not give.
            using (var searcher = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem"))
                foreach (ManagementObject mo in searcher.Get())
                    info.WmiName = mo["Caption"].ToString().Trim();
        }

        /// <summary>
        /// Private, so only this class can reach the shared object or replace it.
        /// </summary>
        private static OperationSystemInfo Instance
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return instance;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                instance = value;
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
                return Instance.name;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                name = value;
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
                return Instance.wmiName;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                wmiName = value;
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
                return Instance.version;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                version = value;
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
                return Instance.bitness;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                bitness = value;
            }
        }

        /// <summary>
        /// A getter with no backing field, so the text is produced on each read rather than stored.
        /// </summary>
        public string GetFormatedInfo {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "ОС: " + WmiName + " (" + Name + "), версия " + OsVersion + ", " + Bitness;
            }
        }
    }
}
