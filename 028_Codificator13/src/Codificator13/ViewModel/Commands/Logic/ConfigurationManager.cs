// The program's place on disk, which an undo record of a deletion keeps.
using System;

namespace Codificator13.ViewModel.Commands.Logic
{
    internal static class ConfigurationManager
    {
        public static string Application_Directory => AppDomain.CurrentDomain.BaseDirectory;
    }
}
