/*
 * Reports an MS Office name, an OpenOffice name and an antivirus name as strings that only this
 * class can set. The static constructor builds one private instance and passes it to FillValues.
 * Three private static helpers each return a string. GetInstalledApps is a public method with no
 * return value, and GetFormatedInfo returns one string for the whole object.
 */
using ArosCommon;
using Microsoft.Win32;
using System.Diagnostics;
using System.Management;
using System.Runtime.CompilerServices;

namespace EnviromentInfo
{
    public class SoftwareInfo : ISoftwareInfo
    {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static SoftwareInfo instance;

        /// <summary>
        /// The private setter means callers can read the value but only code in this class can
        /// change it.
        /// </summary>
        public string MsOfficeName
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

        public string OpenOfficeName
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

        public string AntivirusName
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
            msOfficeName;

        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string
            openOfficeName;

        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string
            antivirusName;

        
        /// <summary>
        /// Objects made directly here are not passed to FillValues, because only the static
        /// constructor calls it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SoftwareInfo()
        {
        }

        
        /// <summary>
        /// Runs once, before the type is first used, and on a single thread. An exception from
        /// FillValues makes every later access to SoftwareInfo throw TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SoftwareInfo()
        {
            Instance = new SoftwareInfo();
            FillValues(Instance);
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FillValues(SoftwareInfo info)
        {
        }

        private static SoftwareInfo Instance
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
        /// Static, so it needs no instance and can be called while the type is still initializing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetAntivirusInfo()
        {
            return null;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetOfficeInfo()
        {
            return null;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetOpenOfficeInfo()
        {
            return null;
        }

        
        /// <summary>
        /// Takes no arguments and returns nothing, so any effect it has must be a change in state
        /// rather than a returned value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetInstalledApps()
        {
        }

        /// <summary>
        /// Has only a getter and no backing field, so its text is produced on each read.
        /// </summary>
        public string GetFormatedInfo
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
    }
}
