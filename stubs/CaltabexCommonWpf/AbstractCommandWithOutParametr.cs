// Stands in for the missing CaltabexCommonWpf library: a command that ignores its parameter.
namespace CaltabexCommonWpf.Commands
{
    public abstract class AbstractCommandWithOutParametr : AbstractCommand
    {
        protected abstract void OnExecuteWithOutParametr();

        protected abstract bool CanExecuteWithOutParametr();

        public sealed override void Execute(object parameter) => OnExecuteWithOutParametr();

        public sealed override bool CanExecute(object parameter) => CanExecuteWithOutParametr();
    }
}
