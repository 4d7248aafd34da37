/*
 * Adds the mark commands (mark one, mark all, unmark all) to VmArosViewConnector. The commands are
 * made here; each runs the subclass's execute step and asks its can-execute check, which is true
 * unless a subclass overrides it. MarkCommand is the checkable mark button whose state the mark-one
 * step reads.
 */
using CaltabexCommonWpf.Commands;
using ElneRa;

namespace ArosLeader.ViewModel
{
    public abstract class VmArosMarkableViewConnector : VmArosViewConnector
    {
        protected VmArosMarkableViewConnector(IVmDockRootWindow root)
            : base(root)
        {
            MarkOneCommand = new AbstractCommand("MarkOneCommand", o => ExecuteMarkOneCommand(), o => CanExecuteMarkOneCommand());
            MarkAllCommand = new AbstractCommand("MarkAllCommand", o => ExecuteMarkAllCommand(), o => CanExecuteMarkAllCommand());
            UnMarkAllCommand = new AbstractCommand("UnMarkAllCommand", o => ExecuteUnMarkAllCommand(), o => CanExecuteUnMarkAllCommand());
            MarkCommand = new AbstractCommand("MarkCommand", o => ExecuteMarkOneCommand(), o => CanExecuteMarkOneCommand()) { IsChecked = false };
        }

        protected virtual bool CanExecuteUnMarkAllCommand()
        {
            return true;
        }

        protected virtual bool CanExecuteMarkAllCommand()
        {
            return true;
        }

        protected virtual bool CanExecuteMarkOneCommand()
        {
            return true;
        }

        protected abstract void ExecuteUnMarkAllCommand();

        protected abstract void ExecuteMarkAllCommand();

        protected abstract void ExecuteMarkOneCommand();

        public AbstractCommand MarkOneCommand { get; set; }

        public AbstractCommand MarkAllCommand { get; set; }

        public AbstractCommand UnMarkAllCommand { get; set; }

        public AbstractCommand MarkCommand { get; set; }
    }
}
