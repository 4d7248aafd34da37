// Stands in for the missing ArosCommon library: the extension methods the parts call.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ArosCommon
{
    public static class Extensions
    {
        /// <summary>The number the text holds, or 0.</summary>
        public static int TryParseInt(this string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }

        /// <summary>The value's text, or "" for null.</summary>
        public static string ToStringIgnoreNull(this object value) => value?.ToString() ?? string.Empty;

        /// <summary>Opens the help page at the address in the default browser.</summary>
        public static void ShowHelp(this string url, HelpDescription description)
        {
            Process.Start(url);
        }

        /// <summary>
        /// Runs the work with the message on the wait dialog (when there is one) for the items
        /// being handled.
        /// </summary>
        public static void ShowProgress<T>(this List<T> items, IWaitDialog waitDialog, Action work, string message)
        {
            waitDialog?.SetMessage(message);
            work();
        }
    }
}
