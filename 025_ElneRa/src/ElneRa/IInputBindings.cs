/*
 * Let rows and cells expose their own WPF InputBinding collections, which bind gestures to
 * commands.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace ElneRa
{
    public interface IRowInputBindings
    {
        ICollection<InputBinding> RowInputBindings { get; }
    }

    public interface ICellInputBindings
    {
        ICollection<InputBinding> CellInputBindings { get; }
    }
}
