// The tables a server keeps for all bases, read once: the deletions take the ids of its design
// categories. A plain stand-in: the server's tables are not in the repository, so it holds none.
using System;
using System.Collections.Generic;

namespace Codificator13.ViewModel.Commands.Logic
{
    internal class CacheTableAServer
    {
        public static CacheTableAServer Instance { get; } = new CacheTableAServer(null);

        /// <param name="_server">What the server gave for the base; null for the default server.</param>
        public CacheTableAServer(object _server)
        {
        }

        public IEnumerable<Guid> DesignCategory => new Guid[0];
    }
}
