/*
 * Loads a type of a plugin assembly (by its file name, next to the program) and makes it over the
 * given settings, under a new key; a static method of that type is then called with the instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace ArosLeader.ViewModel
{
    public static class SettingsManager
    {
        private static readonly Dictionary<Guid, object> _instances = new Dictionary<Guid, object>();

        public static Guid CreateInstance(string assemblyFile, string name, string typeName, object settings)
        {
            var assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assemblyFile));
            var key = Guid.NewGuid();
            _instances[key] = Activator.CreateInstance(assembly.GetType(typeName, true), settings);
            return key;
        }

        public static object InvokeStaticMethod(Guid key, string method)
        {
            var instance = _instances[key];
            return instance.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Static).Invoke(null, new[] { instance });
        }
    }
}
