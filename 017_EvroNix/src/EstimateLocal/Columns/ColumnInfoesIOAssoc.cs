/*
 * Ties each column settings file to one IColumnInfoDictionary: the first request for a file makes
 * its folder, reads the file and keeps the dictionary; later requests for the same file get the
 * same one, so every store of that file saves through it.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace EvroNix.EstimateLocal.Columns
{
    public static class ColumnInfoesIOAssoc
    {
        private static readonly Dictionary<string, IColumnInfoDictionary> Serializers =
            new Dictionary<string, IColumnInfoDictionary>(StringComparer.OrdinalIgnoreCase);

        public static IColumnInfoDictionary GetOrCreateSerializer(FileInfo file)
        {
            lock (Serializers)
            {
                if (!Serializers.TryGetValue(file.FullName, out var serializer))
                {
                    file.Directory.Create();
                    serializer = new SDictionary(file.FullName);
                    serializer.Deserialise();
                    Serializers.Add(file.FullName, serializer);
                }
                return serializer;
            }
        }
    }
}
