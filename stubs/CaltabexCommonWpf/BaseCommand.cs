// Stands in for the missing CaltabexCommonWpf library: an AbstractCommand made from two delegates
// that ignore the command parameter.
using System;

namespace CaltabexCommonWpf.Commands
{
    public class BaseCommand : AbstractCommand
    {
        public BaseCommand(Action execute, Func<bool> canExecute)
            : base((string)null, o => execute(), o => canExecute())
        {
        }
    }
}
