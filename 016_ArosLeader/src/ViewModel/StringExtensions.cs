/*
 * Small helpers of the reference screens: joining texts, and running an action unless a dialog's
 * result is true.
 */
using System;
using System.Collections.Generic;

namespace ArosLeader.ViewModel
{
    public static class StringExtensions
    {
        public static string JoinStrings(this IEnumerable<string> texts, string separator)
        {
            return string.Join(separator, texts);
        }

        public static void IsTrueReturn(this bool? result, Action action)
        {
            if (result == true)
                return;
            action();
        }
    }
}
