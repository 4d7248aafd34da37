// Stands in for the missing xArosLib library: a view model or behaviour bound to one context object
// (the control or model it serves).
namespace xArosLib.Wpf.Vm
{
    public abstract class CVM_InterfaceProvider_Context_0 : CVM_InterfaceProvider_0
    {
        public object ContextObject { get; set; }
    }
}
