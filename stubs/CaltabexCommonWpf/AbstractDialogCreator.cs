// Stands in for the missing CaltabexCommonWpf library: the base of the parts' dialog creators,
// which turn a view model into its window.
using System.Windows;

namespace CaltabexCommonWpf
{
    public abstract class AbstractDialogCreator
    {
        /// <summary>What the last dialog handed back to its caller.</summary>
        protected object IncomingResults { get; set; }

        /// <summary>The interface texts the dialogs caption themselves with.</summary>
        protected static TextLoader TextLoader { get; } = new TextLoader();

        protected abstract Window ViewModelToWindow(object vm);

        /// <summary>Shows the view model's window modally; what the window's ShowDialog returns.</summary>
        public bool? ShowDialog(object vm) => ViewModelToWindow(vm).ShowDialog();
    }
}
