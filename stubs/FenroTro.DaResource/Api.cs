// Stands in for the missing FenroTro.DaResource library: hands out the resource manager of a type's
// embedded resources (base name = the type's full name) in the given assembly. Nothing is decoded.
using System;
using System.Reflection;
using System.Resources;

namespace FenroTro.DaResource
{
    public static class Api
    {
        public static ResourceManager GetResourceManager(Type type, Assembly assembly)
        {
            return new ResourceManager(type.FullName, assembly);
        }
    }
}
