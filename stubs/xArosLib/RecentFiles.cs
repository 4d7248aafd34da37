// Stands in for the missing xArosLib library: reads the place in a base that a URI path names.
using System;
using System.Linq;

namespace xArosLib.UserService
{
    public static class RecentFiles
    {
        /// <summary>
        /// The id that ends a path under the base's URI ("base/.../id"); root when the path is not
        /// under that URI or ends in no id.
        /// </summary>
        public static Guid GetPathOnDataBase(string uriPath, string baseUri, Guid root)
        {
            if (uriPath == null || baseUri == null || !uriPath.StartsWith(baseUri, StringComparison.OrdinalIgnoreCase))
                return root;
            return Guid.TryParse(uriPath.Substring(baseUri.Length).TrimEnd('/').Split('/').Last(), out Guid id) ? id : root;
        }
    }
}
