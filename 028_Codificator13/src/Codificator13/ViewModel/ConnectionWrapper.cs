/*
 * Holds a connection's view model and overrides only the disposal hook of its base.
 */
using System.Runtime.CompilerServices;
using Codificator13.Model;
using xArosLib.Wpf.Vm;

namespace Codificator13.ViewModel
{
    /// <summary>
    /// No access modifier, so the class is internal to its assembly.
    /// </summary>
    class ConnectionWrapper : CVM_InterfaceProvider_Context_0
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnDisposing()
        {
        }
    }
}
