// Stands in for the missing FenroTro.DaSystem library: the binding flags that late-bound
// (Type.InvokeMember) calls on automation objects use.
using System.Reflection;

namespace FenroTro.DaSystem
{
    public static class Daruma
    {
        public const BindingFlags BindClassPropertyGet = BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance;
        public const BindingFlags BindClassPropertySet = BindingFlags.SetProperty | BindingFlags.Public | BindingFlags.Instance;
        public const BindingFlags BindClassMethod = BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance;
    }
}
