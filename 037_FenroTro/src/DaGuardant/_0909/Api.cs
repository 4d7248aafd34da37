/*
 * Wraps the native GrdApi32 library to find a hardware protection key, log in, and read its ID,
 * its network status and its real-time clock. Handle and Startuped hold the native session state
 * that all methods share. The Cache fields keep the last key lookup together with its time.
 * CurrentMode, changed by SetLocalMode and SetRemoteMode, selects whether the key is searched for
 * locally, over the network, or both, and GetCurrentModeDescription describes the current mode.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using FenroTro.DaDateTime;
using FenroTro.DaResource;

namespace FenroTro.DaGuardant._0909
{
    internal abstract class Api
    {
        /// <summary>
        /// k is the backing field for CurrentMode and is hidden from debugger windows, so watch
        /// CurrentMode instead when debugging.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static enumRemoteMode k;

        private static readonly global::System.Resources.ResourceManager _ResourceManager;

        /// <summary>
        /// Holds the native handle from GrdCreateHandle; IntPtr.Zero, set in the static
        /// constructor, means no handle is held.
        /// </summary>
        private static IntPtr Handle;

        private static bool Startuped;

        private static bool _check;

        /// <summary>
        /// CacheTime starts at the DaDateTime minimum, so it reads as the oldest possible time
        /// until a lookup stores a real one.
        /// </summary>
        private static DateTime CacheTime;

        /// <summary>
        /// CahceResult, CacheID, CacheLAN and CacheRTC have the same types as the outputs of the
        /// five-argument GetKeyID: the returned bool, id, isLAN and isRTC.
        /// </summary>
        private static bool CahceResult;

        private static uint CacheID;

        private static bool CacheLAN;

        private static bool CacheRTC;

        /// <summary>
        /// enumRemoteMode is backed by uint, so its values can be cast and passed here directly.
        /// </summary>
        [DllImport("GrdApi32.dll", EntryPoint = "GrdStartup")]
        private static extern int GrdStartup(uint dwRemoteMode);

        [DllImport("GrdApi32.dll", EntryPoint = "GrdCreateHandle")]
        private static extern IntPtr GrdCreateHandle(IntPtr hGrd, uint dwMode, IntPtr pReserved);

        /// <summary>
        /// Takes four access codes (public, private read, private write and master), but the
        /// private DaGuardantInitialize and GetKeyID receive only codePublic and codeRead.
        /// </summary>
        [DllImport("GrdApi32.dll", EntryPoint = "GrdSetAccessCodes")]
        private static extern int GrdSetAccessCodes(IntPtr hGrd, uint dwPublic, uint dwPrivateRD, uint dwPrivateWR, uint dwPrivateMST);

        [DllImport("GrdApi32.dll", EntryPoint = "GrdSetFindMode")]
        private static extern int GrdSetFindMode(IntPtr hGrd, uint dwRemoteMode, uint dwFlags, uint dwProg, uint dwID, uint dwSN, uint dwVer, uint dwMask, uint dwType, uint dwModels, uint dwInterfaces);

        [DllImport("GrdApi32.dll", EntryPoint = "GrdLogin")]
        private static extern int GrdLogin(IntPtr hGrd, uint dwModuleLMS, uint dwLoginFlags);

        [DllImport("GrdApi32.dll", EntryPoint = "GrdLogout")]
        private static extern int GrdLogout(IntPtr hGrd, uint dwMode);

        /// <summary>
        /// pInfoData marshals as a single uint, so the buffer behind it is four bytes long.
        /// </summary>
        [DllImport("GrdApi32.dll", EntryPoint = "GrdGetInfo")]
        private static extern int GrdGetInfo(IntPtr hGrd, uint dwInfoCode, out uint pInfoData, uint dwInfoSize);

        [DllImport("GrdApi32.dll", EntryPoint = "GrdCloseHandle")]
        private static extern int GrdCloseHandle(IntPtr hGrd);

        [DllImport("GrdApi32.dll", EntryPoint = "GrdCleanup")]
        private static extern int GrdCleanup();

        /// <summary>
        /// pData receives one uint, so each call returns at most four bytes.
        /// </summary>
        [DllImport("GrdApi32.dll", EntryPoint = "GrdRead")]
        private static extern int GrdRead(IntPtr hGrd, uint dwAddr, uint dwLng, out uint pData, IntPtr pReserved);

        [DllImport("GrdApi32.dll", EntryPoint = "GrdSetWorkMode")]
        private static extern int GrdSetWorkMode(IntPtr hGrd, uint dwFlagsWork, uint dwFlagsMode);

        /// <summary>
        /// TGrdSystemTime is passed by ref so the native side fills the caller's struct; its eight
        /// ushort fields make a 16-byte block.
        /// </summary>
        [DllImport("GrdApi32.dll", EntryPoint = "GrdGetTime")]
        private static extern int GrdGetTime(IntPtr hGrd, ref TGrdSystemTime pGrdSystemTime, IntPtr pReserved);

        /// <summary>
        /// Codes of the Guardant API (grdapi.h): success, login to no particular module, and the
        /// info item of the key ID (its value to be checked against the SDK). A missing or
        /// refusing library finds no key.
        /// </summary>
        private const int GrdE_OK = 0;
        private const uint GrdLM_AnyModule = uint.MaxValue;
        private const uint GrdGIK_dwID = 0x1Cu;
        private static readonly TimeSpan CacheLifetime = TimeSpan.FromMinutes(1);

        /// <summary>
        /// Resets the session and cache state when the type first loads and builds the resource
        /// manager from this assembly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Api()
        {
            _ResourceManager = global::FenroTro.DaResource.Api.GetResourceManager(Type.GetTypeFromHandle(typeof(Api).TypeHandle), Assembly.GetExecutingAssembly());
            Handle = IntPtr.Zero;
            Startuped = false;
            _check = false;
            CacheTime = global::FenroTro.DaDateTime.Api.MinGregorian;
            CahceResult = false;
            CacheID = 0u;
            CacheLAN = false;
            CacheRTC = false;
            CurrentMode = enumRemoteMode.All;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Api()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DaGuardantFinalize()
        {
            if (Handle != IntPtr.Zero)
            {
                GrdLogout(Handle, 0u);
                GrdCloseHandle(Handle);
                Handle = IntPtr.Zero;
            }
            if (Startuped)
            {
                GrdCleanup();
                Startuped = false;
            }
            CacheTime = global::FenroTro.DaDateTime.Api.MinGregorian;
        }

        /// <summary>
        /// With check on, every lookup asks the key again instead of reusing the cached answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DaGuardantCheckSwitch(bool check)
        {
            _check = check;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DaGuardantInitializeFile()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DaGuardantInitialize(uint codePublic, uint codeRead)
        {
            if (!Startuped)
            {
                if (GrdStartup((uint)CurrentMode) != GrdE_OK) return;
                Startuped = true;
            }
            if (Handle == IntPtr.Zero)
                Handle = GrdCreateHandle(IntPtr.Zero, 0u, IntPtr.Zero);
            if (Handle == IntPtr.Zero) return;
            GrdSetAccessCodes(Handle, codePublic, codeRead, 0u, 0u);
        }

        /// <summary>
        /// Searches the key in one place (local or network) and logs in to it.
        /// </summary>
        private static bool Login(enumRemoteMode where)
        {
            return (CurrentMode & where) != 0
                && GrdSetFindMode(Handle, (uint)where, 0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u) == GrdE_OK
                && GrdLogin(Handle, GrdLM_AnyModule, 0u) == GrdE_OK;
        }

        /// <summary>
        /// Finds the key (a local one first, then over the network, as the mode allows) and logs in;
        /// only then are its ID and its clock read. The answer is kept for a minute (unless the
        /// check switch is on). Without the native library no key is found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GetKeyID(uint codePublic, uint codeRead, out uint id, out bool isLAN, out bool isRTC)
        {
            if (_check || DateTime.Now - CacheTime > CacheLifetime)
            {
                CahceResult = false;
                CacheID = 0u;
                CacheLAN = false;
                CacheRTC = false;
                try
                {
                    DaGuardantInitialize(codePublic, codeRead);
                    if (Handle != IntPtr.Zero)
                    {
                        bool found = Login(enumRemoteMode.Local);
                        if (!found && Login(enumRemoteMode.Remote)) found = CacheLAN = true;
                        var time = new TGrdSystemTime();
                        CahceResult = found && GrdGetInfo(Handle, GrdGIK_dwID, out CacheID, 4u) == GrdE_OK;
                        CacheRTC = CahceResult && GrdGetTime(Handle, ref time, IntPtr.Zero) == GrdE_OK;
                    }
                }
                catch (DllNotFoundException) { }
                catch (EntryPointNotFoundException) { }
                if (!CahceResult) CacheID = 0u;
                CacheTime = DateTime.Now;
            }
            id = CacheID;
            isLAN = CacheLAN;
            isRTC = CacheRTC;
            return CahceResult;
        }

        /// <summary>
        /// Conceal keeps the code xor-ed with its own Guid; this undoes that.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConcealToCode(Conceal eConceal, out uint code)
        {
            code = eConceal.String == null ? 0u
                : Convert.ToUInt32(eConceal.String, 16) ^ BitConverter.ToUInt32(eConceal.Guid.ToByteArray(), 0);
        }

        /// <summary>
        /// Takes two Conceal values, while the private overload takes two uint codes (codePublic,
        /// codeRead), which ConcealToCode can produce from a Conceal. This form leaves out isLAN
        /// and isRTC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetKeyID(Conceal eConceal0, Conceal eConceal1, out uint id)
        {
            bool isLAN, isRTC;
            return GetKeyID(eConceal0, eConceal1, out id, out isLAN, out isRTC);
        }

        /// <summary>
        /// id, isLAN and isRTC are out parameters and always get assigned, even on a false result,
        /// so check the bool before trusting them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetKeyID(Conceal eConceal0, Conceal eConceal1, out uint id, out bool isLAN, out bool isRTC)
        {
            uint codePublic, codeRead;
            ConcealToCode(eConceal0, out codePublic);
            ConcealToCode(eConceal1, out codeRead);
            return GetKeyID(codePublic, codeRead, out id, out isLAN, out isRTC);
        }

        /// <summary>
        /// Returns a DateTime. TGrdSystemTime supplies year, month, day, hour, minute, second and
        /// millisecond, and wDayOfWeek has no matching DateTime constructor argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetRTC()
        {
            var time = new TGrdSystemTime();
            if (!CahceResult || !CacheRTC || GrdGetTime(Handle, ref time, IntPtr.Zero) != GrdE_OK)
                return global::FenroTro.DaDateTime.Api.MinGregorian;
            return new DateTime(time.wYear, time.wMonth, time.wDay, time.wHour, time.wMinute, time.wSecond, time.wMilliseconds);
        }

        /// <summary>
        /// True only when the last lookup found a key, and found it over the network.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPhysicalRemote()
        {
            return CahceResult && CacheLAN;
        }

        /// <summary>
        /// A new mode closes the session, so the next lookup searches the key again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetLocalMode()
        {
            DaGuardantFinalize();
            CurrentMode = enumRemoteMode.Local;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRemoteMode()
        {
            DaGuardantFinalize();
            CurrentMode = enumRemoteMode.Remote;
        }

        private static enumRemoteMode CurrentMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return k;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                k = value;
            }
        }

        public static string GetCurrentModeDescription
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                switch (CurrentMode)
                {
                    case enumRemoteMode.Local: return "Поиск локального ключа";
                    case enumRemoteMode.Remote: return "Поиск сетевого ключа";
                    default: return "Поиск локального и сетевого ключа";
                }
            }
        }

        /// <summary>
        /// The field order matches the Win32 SYSTEMTIME layout: eight consecutive 16-bit values,
        /// year first and milliseconds last. C# structs use sequential layout by default, so
        /// reordering these fields would scramble the data the native side writes.
        /// </summary>
        private struct TGrdSystemTime
        {
            internal ushort wYear;

            internal ushort wMonth;

            internal ushort wDayOfWeek;

            internal ushort wDay;

            internal ushort wHour;

            internal ushort wMinute;

            internal ushort wSecond;

            internal ushort wMilliseconds;
        }

        /// <summary>
        /// Has the same shape as the Conceal in the Before_0909 API: the code is kept xor-ed with a
        /// new Guid, as hex text.
        /// </summary>
        internal struct Conceal
        {
            internal global::System.Guid Guid;

            internal string String;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Conceal(uint code) : this()
            {
                Guid = global::System.Guid.NewGuid();
                String = (code ^ BitConverter.ToUInt32(Guid.ToByteArray(), 0)).ToString("X8");
            }
        }

        /// <summary>
        /// The values are bit flags: All = 3 = Local (1) | Remote (2), so a test such as (mode
        /// &amp; Remote) != 0 is true for both Remote and All.
        /// </summary>
        private enum enumRemoteMode : uint
        {
            Local = 1U,

            Remote = 2U,

            All = 3U
        }
    }
}
