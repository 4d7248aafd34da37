/*
 * The codificator library dialog, owned by the main window: its view model's items in a list; OK
 * keeps the items picked as the view model's OperatingData and confirms.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ArosLeader.ViewModel;

namespace ArosLeader.View.Reference
{
    public class CodificatorLibraryView : Window
    {
        public CodificatorLibraryView(ICodeTreeItem root, CodificatorLibraryMode mode, bool items)
        {
            var viewModel = new VmCodificatorLibrary(root, mode, items);
            DataContext = viewModel;
            SetBinding(TitleProperty, new Binding("Title"));
            var list = new ListBox { SelectionMode = SelectionMode.Extended, Height = 300 };
            list.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("Items"));
            var ok = new Button { Content = "OK", IsDefault = true };
            ok.Click += (sender, e) =>
            {
                viewModel.OperatingData.AddRange(list.SelectedItems.Cast<ICodeTreeItem>());
                DialogResult = true;
            };
            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(list);
            panel.Children.Add(ok);
            Content = panel;
            SizeToContent = SizeToContent.WidthAndHeight;
            Owner = Application.Current.MainWindow;
        }
    }
}
