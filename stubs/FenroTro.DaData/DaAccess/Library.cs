// Stands in for the missing FenroTro.DaData library: the list of Access (Jet) engine servers. A
// Library names one server, whose Id is the same for the same name; Add keeps the engines in use.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace FenroTro.DaData.DaAccess
{
    public class Library
    {
        private static readonly List<object> engines = new List<object>();

        public Library(string server)
        {
            if (server != null)
                using (var md5 = MD5.Create())
                    Id = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(server)));
        }

        public Guid Id { get; private set; }

        /// <summary>
        /// unique: an engine already in the list is not added twice.
        /// </summary>
        public static void Add(object engine, bool unique)
        {
            lock (engines)
                if (!unique || !engines.Contains(engine)) engines.Add(engine);
        }
    }
}
