// Stands in for the missing FenroTro.DaDateTime library: the first day of the Gregorian calendar,
// the "oldest time" that date fields start from.
using System;

namespace FenroTro.DaDateTime
{
    public static class Api
    {
        public static readonly DateTime MinGregorian = new DateTime(1582, 10, 15);
    }
}
