/*
 * Contract for a bindable text search. Callers set the user input and the match options as
 * properties, run the search with Find or FindCommand, and use the other commands to step through
 * results or clear them. INotifyPropertyChanged lets the UI follow the options, the counts and the
 * last result.
 */
using System;
using System.Windows.Input;
using System.ComponentModel;
namespace ElneRa.Filter
{
    public interface IFindEngine: INotifyPropertyChanged
    {
        TimeSpan LastFindTimeExecution { get; set; }

        int LinesCount { get; set; }
        
        bool FilterByFinded { get; set; }

        bool UseRegistr { get; set; }

        bool IsExact { get; set; }

        bool AutoFind { get; set; }

        string UserInput { get; set; }

        ICommand FindCommand { get; }

        void Find();

        ICommand NextFindRezultCommand { get; }

        ICommand PreviousFindRezultCommand { get; }

        ICommand ClearCommand { get; }

        int FindCount { get; }
        
        IFilterRezult LastFindRezult { get; }

        bool IsOpen { get; set; }
    }
}
