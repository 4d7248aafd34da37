/*
 * Exposes a Guid machine identifier through the read-only static property GetComputerId, with two
 * private helpers: FindComputerId yields a Guid and GetHash maps a string to a byte array.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Management;
using System.Windows;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace EnviromentInfo
{
    public static class EnvironmentInfoMethods
    {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Guid FindComputerId()
        {
            return default(Guid);
        }

        /// <summary>
        /// A property, so callers read it without parentheses; with no setter, nothing outside the
        /// class can assign it.
        /// </summary>
        public static Guid GetComputerId
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Guid);
            }
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] GetHash(string inputString)
        {
            return null;
        }

    }
}
