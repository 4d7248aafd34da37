/*
 * Declares a bindable news list contract; inheriting INotifyPropertyChanged lets views observe its
 * read-only state flags.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace RenvoNor
{
    public interface IVmRenvoNorList : INotifyPropertyChanged
    {
        // Properties
        IEnumerable<VmRenvoNor> News { get; }
        ICommand GoToAllNewsCommand { get; }
        /// <summary>
        /// The three status flags are independent; the interface enforces no mutual exclusion among
        /// them.
        /// </summary>
        bool InternetError { get; }
        bool IsLoading { get; }
        bool IsSuccessfullyLoaded { get; }

        // Methods
        Task ReloadNews();
    }
}
