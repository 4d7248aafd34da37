/*
 * The program's side that the reference-book dialog calls: the program hands its interface to
 * Iface at start (the constants of the year base and the maker of its connections); the file
 * extensions come from the program's configuration file.
 */
using System.Configuration;

namespace xArosSprComWriteRead
{
    public static class App
    {
        public static IApp Iface { get; set; }

        /// <summary>The appSettings value of that key, or an empty string.</summary>
        public static string GetExtInput(string key) => ConfigurationManager.AppSettings[key] ?? string.Empty;

        public interface IApp
        {
            ArosConsts GetConsts();

            IConnectionCoverMaker ConnectionCover { get; }
        }

        public interface IConnectionCoverMaker
        {
            /// <summary>A new connection to the year base for that user; the caller disposes it.</summary>
            DaNet25f.Data.IConnectionCover CreateInstatance(int userId, bool flag);
        }

        /// <summary>
        /// The bounds of the rows to send on: those stamped after the last update up to the current
        /// one, as text MS SQL Server reads in any language (yyyyMMdd HH:mm:ss).
        /// </summary>
        public class ArosConsts
        {
            public string LastUpdate { get; set; }

            public string CurrentUpdate { get; set; }
        }
    }
}
