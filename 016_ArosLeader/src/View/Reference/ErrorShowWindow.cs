/*
 * The window that shows a check's messages and asks whether to go on: OK goes on, closing does not.
 */
using System.Windows;
using System.Windows.Controls;

namespace ArosLeader.View.Reference
{
    public class ErrorShowWindow : Window
    {
        public ErrorShowWindow(string message)
        {
            var ok = new Button { Content = "OK", IsDefault = true };
            ok.Click += (sender, e) => DialogResult = true;
            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap });
            panel.Children.Add(ok);
            Content = panel;
            SizeToContent = SizeToContent.WidthAndHeight;
        }

        /// <summary>
        /// Shows the window under the title, owned by the main window, and hands it back closed.
        /// </summary>
        public static ErrorShowWindow ErrorShowWindowShow(ErrorShowWindow window, string title)
        {
            window.Title = title;
            window.Owner = Application.Current.MainWindow;
            window.ShowDialog();
            return window;
        }
    }
}
