/*
 * The log of the conversion of old estimates: its errors and notes go to the program's log.
 */
using System;
using Logger;

namespace LanreMex.ConverterFromCaltabexW
{
    internal static class AweLogger
    {
        public static void Error(string message, Exception ex) => Log.Instance.Error(ex, message);

        public static void Info(string message) => Log.Info(message);
    }
}
