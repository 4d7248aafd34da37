/*
 * Keeps loaded Record objects in two process-wide dictionaries keyed by CodeLink, one for folders
 * and one for other records, chosen by the isFolders flag on every call. Callers should check
 * Contains before Add, because Add throws on a duplicate key, and before GetElement, because a
 * missing key throws KeyNotFoundException. ClearAllCache empties both dictionaries.
 */
using System;
using System.Collections.Generic;
using Codificator13.Model;
using Codificator13.ViewModel;
using CommonTypes;
using xArosLib;
using CodModel = Codificator13.Model.Record;


namespace Codificator13.Services
{
    public class Cash13
    {
        private static Dictionary<Guid, CodModel> _handbookDictionaryCPath=new Dictionary<Guid, CodModel>();
        private static Dictionary<Guid, CodModel> _handbookDictionaryCPathParents = new Dictionary<Guid, CodModel>();
        public static bool Contains(Guid id, bool isFolders)
        {
            var dictionary = isFolders
                          ? _handbookDictionaryCPathParents
                          : _handbookDictionaryCPath;
            return dictionary.ContainsKey(id);
        }
        public static void Add(CodModel item, bool isFolders)
        {
            var dictionary = isFolders
                          ? _handbookDictionaryCPathParents
                          : _handbookDictionaryCPath;
            // The key is item.CodeLink, so later lookups must use the record's CodeLink.
            dictionary.Add(item.CodeLink, item);
        }
        public static void ClearAllCache()
        {
            _handbookDictionaryCPath.Clear();
            _handbookDictionaryCPathParents.Clear();
        }

        /// <summary>
        /// Returns the cached instance itself, so changes made to it are seen by every later
        /// caller.
        /// </summary>
        public static CodModel GetElement(Guid id, bool isFolders)
        {
            var dictionary = isFolders
                          ? _handbookDictionaryCPathParents
                          : _handbookDictionaryCPath;
            return dictionary[id];
        }
    }
}
