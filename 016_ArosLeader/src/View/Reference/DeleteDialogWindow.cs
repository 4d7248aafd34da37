/*
 * The window that asks whether to delete the selected record: Yes confirms, No or closing does not.
 */
using System.Windows;
using System.Windows.Controls;

namespace ArosLeader.View.Reference
{
    /// <summary>
    /// ShowDialog gives true only after Yes; No, the cancel button, and closing the window both
    /// give false.
    /// </summary>
    public class DeleteDialogWindow : Window
    {
        public DeleteDialogWindow(object viewModel)
        {
            DataContext = viewModel;
            Title = "Удаление";
            var yes = new Button { Content = "Да", IsDefault = true };
            // Setting DialogResult closes the window, so it must be shown with ShowDialog.
            yes.Click += (sender, e) => DialogResult = true;
            var no = new Button { Content = "Нет", IsCancel = true };
            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(new TextBlock { Text = "Удалить выбранную запись?" });
            panel.Children.Add(yes);
            panel.Children.Add(no);
            Content = panel;
            SizeToContent = SizeToContent.WidthAndHeight;
            // The main window owns the dialog, which keeps it above that window.
            Owner = Application.Current.MainWindow;
        }
    }
}
