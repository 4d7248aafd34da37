// Stands in for Xceed AvalonDock's docking host: a control that holds the layout tree and draws
// it in its plainest form. Each document pane is a row of tabs (the title and a close button) over
// the selected document's content, which WPF shows through the DataTemplate of its type; pane
// groups put their panes side by side or one above the other; each floating window is a window of
// its own. The close button asks the document to close (LayoutContent.Close, which asks Closing);
// a tab's (or floating window's) context menu runs its content's close, float, dock and new tab
// group commands, found by name as the document context menu binds them.
// Each document's content is made once and moved, never made again, so a hosted WinForms control
// keeps its state.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;
using Xceed.Wpf.AvalonDock.Layout;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/avalondock", "Xceed.Wpf.AvalonDock")]

namespace Xceed.Wpf.AvalonDock
{
    public class DockingManager : ContentControl
    {
        private LayoutRoot _layout;
        private readonly Dictionary<LayoutContent, ContentPresenter> _contents = new Dictionary<LayoutContent, ContentPresenter>();
        private readonly Dictionary<LayoutDocumentFloatingWindow, Window> _windows = new Dictionary<LayoutDocumentFloatingWindow, Window>();

        public DockingManager()
        {
            Layout = new LayoutRoot();
        }

        public LayoutRoot Layout
        {
            get { return _layout; }
            set
            {
                if (_layout != null)
                    _layout.Updated -= OnLayoutUpdated;
                _layout = value;
                _layout.Updated += OnLayoutUpdated;
                Draw();
            }
        }

        private void OnLayoutUpdated(object sender, System.EventArgs e)
        {
            Draw();
        }

        private void Draw()
        {
            var documents = _layout.Descendents().OfType<LayoutContent>().ToList();
            foreach (var gone in _contents.Keys.Except(documents).ToList())
            {
                Detach(_contents[gone]);
                _contents.Remove(gone);
            }
            foreach (var presenter in _contents.Values)
                Detach(presenter);

            Content = Draw(_layout.Children.Where(child => !(child is LayoutDocumentFloatingWindow)).ToList(), LayoutOrientation.Horizontal);

            var floating = _layout.FloatingWindows.ToList();
            foreach (var gone in _windows.Keys.Except(floating).ToList())
            {
                _windows[gone].Closing -= OnWindowClosing;
                _windows[gone].Content = null;
                _windows[gone].Close();
                _windows.Remove(gone);
            }
            foreach (var floatingWindow in floating)
            {
                var document = floatingWindow.Children.OfType<LayoutContent>().FirstOrDefault();
                if (document == null)
                    continue;
                Window window;
                if (!_windows.TryGetValue(floatingWindow, out window))
                {
                    // Each floating window here is a plain WPF Window with a fixed 800 by 600
                    // size, unlike AvalonDock, which sizes a floating window from the content's
                    // floating width and height.
                    window = new Window { Owner = Window.GetWindow(this), Width = 800, Height = 600, Tag = document };
                    window.Closing += OnWindowClosing;
                    window.ContextMenu = CommandsMenu(document);
                    _windows.Add(floatingWindow, window);
                    window.Show();
                }
                window.Title = document.Title;
                window.Content = PresenterOf(document);
            }
        }

        /// <summary>Closing a floating window asks its document to close.</summary>
        private void OnWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            ((LayoutContent)((Window)sender).Tag).Close();
        }

        /// <summary>
        /// Panes and groups share the space evenly in a UniformGrid with no splitter between them,
        /// unlike AvalonDock, where the user can resize panes by dragging the border between them.
        /// </summary>
        private UIElement Draw(IList<ILayoutElement> children, LayoutOrientation orientation)
        {
            var grid = new UniformGrid();
            if (orientation == LayoutOrientation.Horizontal)
                grid.Rows = 1;
            else
                grid.Columns = 1;
            foreach (var child in children)
            {
                var pane = child as LayoutDocumentPane;
                var group = child as LayoutDocumentPaneGroup;
                if (pane != null)
                    grid.Children.Add(DrawPane(pane));
                else if (group != null)
                    grid.Children.Add(Draw(group.Children, group.Orientation));
            }
            return grid;
        }

        private UIElement DrawPane(LayoutDocumentPane pane)
        {
            var documents = pane.Children.OfType<LayoutContent>().ToList();
            var selected = documents.FirstOrDefault(document => document.IsSelected) ?? documents.FirstOrDefault();

            var tabs = new WrapPanel();
            foreach (var document in documents)
            {
                var title = new TextBlock { Margin = new Thickness(2, 0, 6, 0) };
                title.SetBinding(TextBlock.TextProperty, new Binding("Title") { Source = document });
                var close = new Button { Content = "×", ToolTip = "Закрыть", Padding = new Thickness(3, 0, 3, 0) };
                var toClose = document;
                close.Click += (sender, e) => toClose.Close();
                var tab = new ToggleButton { IsChecked = document == selected, Margin = new Thickness(0, 0, 2, 0) };
                tab.Content = new StackPanel { Orientation = Orientation.Horizontal, Children = { title, close } };
                tab.Click += (sender, e) =>
                {
                    toClose.IsSelected = true;
                    ((ToggleButton)sender).IsChecked = true;
                };
                tab.ContextMenu = CommandsMenu(document);
                tabs.Children.Add(tab);
            }

            var panel = new DockPanel();
            DockPanel.SetDock(tabs, Dock.Top);
            panel.Children.Add(tabs);
            if (selected != null)
                panel.Children.Add(PresenterOf(selected));
            return panel;
        }

        /// <summary>
        /// The menu's items and headers are fixed here, and their commands bind by name against the
        /// document's Content, unlike AvalonDock, where the manager's DocumentContextMenu property
        /// can replace the document menu.
        /// </summary>
        private static ContextMenu CommandsMenu(LayoutContent document)
        {
            var menu = new ContextMenu { DataContext = document.Content };
            var commands = new[,]
            {
                { "Закрыть", "CloseCommand" }, { "Закрыть все, кроме этой", "CloseAllButThisCommand" },
                { "Открепить", "FloatCommand" }, { "Закрепить как документ", "DockAsDocumentCommand" },
                { "Новая вертикальная группа", "SplitVerticalCommand" }, { "Новая горизонтальная группа", "SplitHorizontalCommand" }
            };
            for (int i = 0; i < commands.GetLength(0); i++)
            {
                var item = new MenuItem { Header = commands[i, 0] };
                item.SetBinding(MenuItem.CommandProperty, new Binding(commands[i, 1]));
                menu.Items.Add(item);
            }
            return menu;
        }

        /// <summary>The document's content, made once.</summary>
        private ContentPresenter PresenterOf(LayoutContent document)
        {
            ContentPresenter presenter;
            if (!_contents.TryGetValue(document, out presenter))
            {
                presenter = new ContentPresenter { Content = document.Content };
                _contents.Add(document, presenter);
            }
            Detach(presenter);
            return presenter;
        }

        private static void Detach(ContentPresenter presenter)
        {
            var panel = presenter.Parent as Panel ?? System.Windows.Media.VisualTreeHelper.GetParent(presenter) as Panel;
            if (panel != null)
                panel.Children.Remove(presenter);
            var window = presenter.Parent as Window;
            if (window != null)
                window.Content = null;
        }
    }
}
