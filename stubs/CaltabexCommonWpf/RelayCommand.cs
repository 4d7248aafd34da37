// Stands in for the missing CaltabexCommonWpf library: an AbstractCommand made from two delegates
// that take the command parameter.
using System;

namespace CaltabexCommonWpf.Commands
{
    public class RelayCommand : AbstractCommand
    {
        public RelayCommand(Action<object> execute, Func<object, bool> canExecute = null)
            : base((string)null, execute, canExecute)
        {
        }
    }
}
