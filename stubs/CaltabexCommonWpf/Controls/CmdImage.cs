// Stands in for the missing CaltabexCommonWpf library: an image that runs its Command when clicked.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace CaltabexCommonWpf.Controls
{
    /// <summary>
    /// Left-button release runs Command with a null parameter when CanExecute(null) allows it.
    /// </summary>
    public class CmdImage : Image
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
            nameof(Command), typeof(ICommand), typeof(CmdImage), new PropertyMetadata(null));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (Command != null && Command.CanExecute(null))
            {
                Command.Execute(null);
                e.Handled = true;
            }
        }
    }
}
