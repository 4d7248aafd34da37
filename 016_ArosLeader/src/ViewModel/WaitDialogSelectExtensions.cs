/*
 * The choices a print asks for while its wait dialog is shown: one item of a list (the current one
 * when none is picked), or a range of a list (the positions of the first and last items picked;
 * null when none is). Each shows a small window on the program's dispatcher.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ArosCommon;

namespace ArosLeader.ViewModel
{
    public static class WaitDialogSelectExtensions
    {
        public static string ShowSelectDialog(this IWaitDialog dialog, string title, IEnumerable<string> items, string caption, string subCaption, string current)
        {
            var list = ShowList(title, caption + " " + subCaption, items, SelectionMode.Single);
            return list == null || list.SelectedItem == null ? current : (string)list.SelectedItem;
        }

        public static object[] ShowSelectRangeDialog(this IWaitDialog dialog, string title, IEnumerable<string> items)
        {
            var list = ShowList(title, title, items, SelectionMode.Extended);
            if (list == null || list.SelectedItems.Count == 0)
                return null;
            var positions = list.SelectedItems.Cast<object>().Select(item => list.Items.IndexOf(item)).ToList();
            return new object[] { positions.Min(), positions.Max() };
        }

        /// <summary>
        /// The list as it was when the window was closed with OK; null when it was closed otherwise.
        /// </summary>
        private static ListBox ShowList(string title, string caption, IEnumerable<string> items, SelectionMode mode)
        {
            return Application.Current.Dispatcher.Invoke(() =>
            {
                var list = new ListBox { ItemsSource = items.ToList(), SelectionMode = mode, Height = 200 };
                var ok = new Button { Content = "OK", IsDefault = true };
                var panel = new StackPanel { Margin = new Thickness(8) };
                panel.Children.Add(new TextBlock { Text = caption });
                panel.Children.Add(list);
                panel.Children.Add(ok);
                var window = new Window { Title = title, Content = panel, SizeToContent = SizeToContent.WidthAndHeight, Owner = Application.Current.MainWindow };
                ok.Click += (sender, e) => window.DialogResult = true;
                return window.ShowDialog() == true ? list : null;
            });
        }
    }
}
