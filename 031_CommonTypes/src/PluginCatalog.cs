/*
 * Builds the MEF catalog that the dialog helpers search: the assemblies beside the program, less
 * those whose types can't be loaded here (a native DLL, or one built on a library that is absent),
 * which would otherwise stop the whole search.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;

namespace CommonTypes
{
    internal static class PluginCatalog
    {
        internal static AggregateCatalog Create()
        {
            var catalog = new AggregateCatalog();
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                try
                {
                    var assemblyCatalog = new AssemblyCatalog(file);
                    assemblyCatalog.Parts.ToList();
                    catalog.Catalogs.Add(assemblyCatalog);
                }
                catch (Exception e) when (e is ReflectionTypeLoadException || e is TypeLoadException || e is BadImageFormatException || e is FileLoadException || e is FileNotFoundException)
                {
                }
            }
            return catalog;
        }
    }
}
