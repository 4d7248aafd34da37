/*
 * Describes the processor, memory and disk volumes as strings on a class that keeps one private
 * static instance of itself. The static constructor builds that instance once and passes it to
 * FillValues. The setters are private, so only code inside the class can assign the values.
 * GetFormatedInfo offers one string for the whole object.
 */
using System.Management;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using ArosCommon;

namespace EnviromentInfo
{
    public class HardwareInfo: IHardwareInfo
    {
        
        /// <summary>
        /// Hidden from debugger variable windows, as are the other backing fields here, so only the
        /// public properties show there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static HardwareInfo instance;
        
        /// <summary>
        /// FillValues is called only from the static constructor, so objects created directly with
        /// this constructor are not filled by it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HardwareInfo()
        {
        }

        
        /// <summary>
        /// Runs once, before the type is first used, and the runtime runs it on a single thread. If
        /// FillValues throws here, the type becomes unusable and every later access raises
        /// TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static HardwareInfo()
        {
            Instance = new HardwareInfo();
            FillValues(Instance);
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FillValues(HardwareInfo info)
        {
            using (var searcher = new ManagementObjectSearcher("SELECT Name FROM Win32_Processor"))
                foreach (ManagementObject mo in searcher.Get())
                    info.CpuName = mo["Name"].ToString().Trim();
            using (var searcher = new ManagementObjectSearcher("SELECT TotalPhysicalMemory FROM Win32_ComputerSystem"))
                foreach (ManagementObject mo in searcher.Get())
                    info.MemorySize = (ulong)mo["TotalPhysicalMemory"] / (1024 * 1024) + " МБ";
            info.VolumeInfo = FillVolumes();
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FillVolumes()
        {
            // Local fixed disks only (DriveType 3).
            var text = "";
            using (var searcher = new ManagementObjectSearcher("SELECT Name, FileSystem, Size, FreeSpace FROM Win32_LogicalDisk WHERE DriveType = 3"))
                foreach (ManagementObject mo in searcher.Get())
                    text += mo["Name"] + " " + mo["FileSystem"] + " свободно " + (ulong)mo["FreeSpace"] / (1024 * 1024 * 1024) + " из " + (ulong)mo["Size"] / (1024 * 1024 * 1024) + " ГБ; ";
            return text;
        }

        /// <summary>
        /// Private, so the shared object can be reached only inside this class.
        /// </summary>
        private static HardwareInfo Instance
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

        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string 
            cpuName;
        /// <summary>
        /// The private setter limits writes to this class, so callers see the value as read-only.
        /// </summary>
        public string CpuName
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Instance.cpuName;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                cpuName = value;
            }
        }

        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string 
            memorySize;
        public string MemorySize
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Instance.memorySize;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                memorySize = value;
            }
        }

        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string 
            volumeInfo;
        public string VolumeInfo
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Instance.volumeInfo;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                volumeInfo = value;
            }
        }

        /// <summary>
        /// Has only a getter and no backing field, so its text is produced on each read rather than
        /// stored.
        /// </summary>
        public string GetFormatedInfo
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Процессор: " + CpuName + System.Environment.NewLine + "Память: " + MemorySize + System.Environment.NewLine + "Диски: " + VolumeInfo;
            }
        }

    }
}
