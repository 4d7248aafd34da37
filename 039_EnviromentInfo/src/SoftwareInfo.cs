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
                return Instance.msOfficeName;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                msOfficeName = value;
            }
        }

        public string OpenOfficeName
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Instance.openOfficeName;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                openOfficeName = value;
            }
        }

        public string AntivirusName
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Instance.antivirusName;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                antivirusName = value;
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
            info.MsOfficeName = GetOfficeInfo();
            info.OpenOfficeName = GetOpenOfficeInfo();
            info.AntivirusName = GetAntivirusInfo();
        }

        private static SoftwareInfo Instance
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
        /// Static, so it needs no instance and can be called while the type is still initializing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetAntivirusInfo()
        {
            // Every antivirus that Windows Security Center knows of, comma-separated.
            var text = "";
            using (var searcher = new ManagementObjectSearcher(@"root\SecurityCenter2", "SELECT displayName FROM AntiVirusProduct"))
                foreach (ManagementObject mo in searcher.Get())
                    text += (text == "" ? "" : ", ") + mo["displayName"];
            return text;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetOfficeInfo()
        {
            // The current version of Word's automation ProgID, e.g. "Word.Application.16", or null
            // when Word is not registered.
            using (var key = Registry.ClassesRoot.OpenSubKey(@"Word.Application\CurVer"))
                return key?.GetValue(null) as string;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetOpenOfficeInfo()
        {
            // The description of OpenOffice's automation ProgID, or null when it is not registered.
            using (var key = Registry.ClassesRoot.OpenSubKey("com.sun.star.ServiceManager"))
                return key?.GetValue(null) as string;
        }

        
        /// <summary>
        /// Takes no arguments and returns nothing, so any effect it has must be a change in state
        /// rather than a returned value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetInstalledApps()
        {
            // The display names under the machine's Uninstall key go to the trace listeners.
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall"))
                foreach (var name in key?.GetSubKeyNames() ?? new string[0])
                    using (var app = key.OpenSubKey(name))
                        if (app?.GetValue("DisplayName") != null)
                            Trace.WriteLine(app.GetValue("DisplayName"));
        }

        /// <summary>
        /// Has only a getter and no backing field, so its text is produced on each read.
        /// </summary>
        public string GetFormatedInfo
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "MS Office: " + MsOfficeName + System.Environment.NewLine + "OpenOffice: " + OpenOfficeName + System.Environment.NewLine + "Антивирус: " + AntivirusName;
            }
        }
    }
}
