/*
 * Declares the same daxdock.dll factory, here typed to return ILiason2005_2. FromFile takes its
 * path by ref, so it can replace the caller's string. The class is abstract with a protected
 * constructor, so only its static members can be used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using DaNetZinh.AwxDngl;

namespace FenraZo
{
    internal abstract class Connections
    {
        [DllImport("daxdock.dll", EntryPoint = "DaxDockCreateInstanceEx", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool DaxDockCreateInstanceEx(Guid clsid, Guid iid, string dllname, out ILiason2005_2 pInterface);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FromFile(ref string file)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Connections()
        {
        }

        /// <summary>
        /// Holds raw byte pointers, so it compiles only with unsafe code enabled.
        /// </summary>
        private struct TLiasonGround
        {
            internal unsafe byte* _provider;
            internal unsafe byte* _string;
            internal int lcParams;
            internal unsafe byte* piping;
        }
    }
}
