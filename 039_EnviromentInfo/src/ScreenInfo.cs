/*
 * Holds the screen size and DPI as System.Windows.Size values and the monitor size as a double,
 * with private setters so only this class assigns them. A static constructor creates one private
 * instance and hands it to FillValues. GetMonitorSize is a private static helper returning a
 * double, and GetDeviceCaps declares the Win32 GDI call that reports device-context capabilities.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using ArosCommon;

namespace EnviromentInfo
{
    public class ScreenInfo : IScreenInfo
    {
        /// <summary>
        /// A System.Windows.Size, so Width and Height are doubles and the default is 0 by 0.
        /// </summary>
        public Size ScreenSize
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Instance.screenSize;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                screenSize = value;
            }
        }

        /// <summary>
        /// Stored as a Size so that one value carries two numbers, in Width and Height.
        /// </summary>
        public Size Dpi
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Instance.dpi;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                dpi = value;
            }
        }

        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Size screenSize;

        public double MonitorSize
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return Instance.monitorSize;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                monitorSize = value;
            }
        }

        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Size dpi;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Double monitorSize;

        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ScreenInfo instance;
        /// <summary>
        /// P/Invoke into gdi32: given a device-context handle and a capability index, the Win32
        /// function returns that capability as an int.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        
        /// <summary>
        /// FillValues is not called from here, so objects built directly are not filled by it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScreenInfo()
        {
        
        }

        private static ScreenInfo Instance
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
        /// Runs once per application domain, before the type is first used. If FillValues throws,
        /// every later use of ScreenInfo raises TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ScreenInfo()
        {
            Instance = new ScreenInfo();
            FillValues(Instance);
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FillValues(ScreenInfo info)
        {
            // The screen's device context; GetDeviceCaps indices 8 and 10 are HORZRES and VERTRES
            // (pixels), 88 and 90 are LOGPIXELSX and LOGPIXELSY.
            using (var graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                var hdc = graphics.GetHdc();
                try
                {
                    info.ScreenSize = new Size(GetDeviceCaps(hdc, 8), GetDeviceCaps(hdc, 10));
                    info.Dpi = new Size(GetDeviceCaps(hdc, 88), GetDeviceCaps(hdc, 90));
                }
                finally
                {
                    graphics.ReleaseHdc(hdc);
                }
            }
            info.MonitorSize = GetMonitorSize();
        }

        /// <summary>
        /// Read-only, with no backing field, so the text is produced on each read.
        /// </summary>
        public string GetFormatedInfo
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Экран: " + ScreenSize.Width + "x" + ScreenSize.Height + ", DPI " + Dpi.Width + "x" + Dpi.Height + ", диагональ " + MonitorSize + "\"";
            }
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double GetMonitorSize()
        {
            // GetDeviceCaps indices 4 and 6 are HORZSIZE and VERTSIZE, in millimetres; the result is
            // the diagonal in inches.
            using (var graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                var hdc = graphics.GetHdc();
                try
                {
                    double width = GetDeviceCaps(hdc, 4), height = GetDeviceCaps(hdc, 6);
                    return Math.Round(Math.Sqrt(width * width + height * height) / 25.4, 1);
                }
                finally
                {
                    graphics.ReleaseHdc(hdc);
                }
            }
        }
    }
}
