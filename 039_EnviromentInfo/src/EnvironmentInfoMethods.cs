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
            // Processor, motherboard and BIOS serials through WMI, hashed into one Guid.
            var text = "";
            foreach (var query in new[] { "SELECT ProcessorId FROM Win32_Processor", "SELECT SerialNumber FROM Win32_BaseBoard", "SELECT SerialNumber FROM Win32_BIOS" })
                using (var searcher = new ManagementObjectSearcher(query))
                    foreach (ManagementObject mo in searcher.Get())
                        foreach (var property in mo.Properties)
                            text += property.Value;
            return new Guid(GetHash(text));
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
                return FindComputerId();
            }
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] GetHash(string inputString)
        {
            // MD5 gives the 16 bytes a Guid is made of.
            using (var md5 = MD5.Create())
                return md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(inputString));
        }

    }
}
