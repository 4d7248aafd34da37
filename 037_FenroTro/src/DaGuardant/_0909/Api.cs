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
using FenroTro.DaNoValue;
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
        /// Resets the session and cache state when the type first loads and builds the resource
        /// manager from this assembly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Api()
        {
            _ResourceManager = global::FenroTro.DaResource.Api.GetResourceManager(Type.GetTypeFromHandle(global::Metadata.MetadataHandles.GetTypeHandle(33554457)), Assembly.GetExecutingAssembly());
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
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DaGuardantCheckSwitch(bool check)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DaGuardantInitializeFile()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DaGuardantInitialize(uint codePublic, uint codeRead)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GetKeyID(uint codePublic, uint codeRead, out uint id, out bool isLAN, out bool isRTC)
        {
            id = 0u;
            isLAN = false;
            isRTC = false;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConcealToCode(Conceal eConceal, out uint code)
        {
            code = 0u;
        }

        /// <summary>
        /// Takes two Conceal values, while the private overload takes two uint codes (codePublic,
        /// codeRead), which ConcealToCode can produce from a Conceal. This form leaves out isLAN
        /// and isRTC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetKeyID(Conceal eConceal0, Conceal eConceal1, out uint id)
        {
            id = 0u;
            return true;
        }

        /// <summary>
        /// id, isLAN and isRTC are out parameters and always get assigned, even on a false result,
        /// so check the bool before trusting them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetKeyID(Conceal eConceal0, Conceal eConceal1, out uint id, out bool isLAN, out bool isRTC)
        {
            id = 0u;
            isLAN = false;
            isRTC = false;
            return true;
        }

        /// <summary>
        /// Returns a DateTime. TGrdSystemTime supplies year, month, day, hour, minute, second and
        /// millisecond, and wDayOfWeek has no matching DateTime constructor argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetRTC()
        {
            return default(DateTime);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPhysicalRemote()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetLocalMode()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRemoteMode()
        {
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
            }
        }

        public static string GetCurrentModeDescription
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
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
        /// Has the same shape as the Conceal in the Before_0909 API: both fields start at their
        /// defaults through this(), whatever code is given.
        /// </summary>
        internal struct Conceal
        {
            internal global::System.Guid Guid;

            internal string String;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Conceal(uint code) : this()
            {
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
