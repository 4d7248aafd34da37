// Stands in for the missing CaltabexCommonWpf library: an AbstractCommand made from a delegate
// that takes the command parameter, with an optional can-execute delegate.
using System;

namespace CaltabexCommonWpf.Commands
{
    public class ProxyCommand : AbstractCommand
    {
        public ProxyCommand(Action<object> execute, Func<object, bool> canExecute = null)
            : base((string)null, execute, canExecute)
        {
        }
    }
}
