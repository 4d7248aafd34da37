// Stands in for Xceed AvalonDock's layout model: a tree of elements (document panes, pane groups
// split one way, floating windows), documents that close themselves out of their pane (asking
// Closing first) or float and dock back, and the walk over every element below a node. The root
// reports each change of the tree through Updated, which the DockingManager draws.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Xceed.Wpf.AvalonDock.Layout
{
    public interface ILayoutElement
    {
        ILayoutContainer Parent { get; set; }
    }

    public interface ILayoutContainer : ILayoutElement
    {
        IList<ILayoutElement> Children { get; }
    }

    /// <summary>The way a pane group lays out its panes: side by side or one above the other.</summary>
    public enum LayoutOrientation
    {
        Horizontal,
        Vertical
    }

    public abstract class LayoutElement : ILayoutElement
    {
        public ILayoutContainer Parent { get; set; }

        public LayoutRoot Root
        {
            get
            {
                ILayoutElement element = this;
                while (element.Parent != null)
                    element = element.Parent;
                return element as LayoutRoot;
            }
        }

        public T FindParent<T>() where T : class
        {
            for (var parent = Parent; parent != null; parent = parent.Parent)
                if (parent is T)
                    return (T)(object)parent;
            return null;
        }
    }

    public class LayoutGroup : LayoutElement, ILayoutContainer
    {
        private readonly ObservableCollection<ILayoutElement> _children = new ObservableCollection<ILayoutElement>();

        public LayoutGroup()
        {
            _children.CollectionChanged += (sender, e) => Root?.OnUpdated();
        }

        public IList<ILayoutElement> Children
        {
            get { return _children; }
        }

        public virtual void Add(ILayoutElement element)
        {
            InsertChildAt(_children.Count, element);
        }

        public void InsertChildAt(int index, ILayoutElement element)
        {
            element.Parent = this;
            _children.Insert(index, element);
        }
    }

    /// <summary>The tabs of one pane: the documents it holds, one of them selected.</summary>
    public class LayoutDocumentPane : LayoutGroup
    {
        public LayoutDocumentPane()
        {
        }

        public LayoutDocumentPane(LayoutContent content)
        {
            Add(content);
        }
    }

    /// <summary>Panes (or groups) laid out side by side or one above the other.</summary>
    public class LayoutDocumentPaneGroup : LayoutGroup
    {
        public LayoutOrientation Orientation { get; set; }
    }

    /// <summary>A window of its own that holds one document taken out of its pane.</summary>
    public class LayoutDocumentFloatingWindow : LayoutGroup
    {
    }

    /// <summary>
    /// The top of the layout: a document added to it goes into its first document pane (made when
    /// there is none); floating windows are kept apart from the panes.
    /// </summary>
    public class LayoutRoot : LayoutGroup
    {
        public event EventHandler Updated;

        public IEnumerable<LayoutDocumentFloatingWindow> FloatingWindows
        {
            get { return Children.OfType<LayoutDocumentFloatingWindow>(); }
        }

        public LayoutDocumentPane FirstDocumentPane
        {
            get
            {
                var pane = this.Descendents().OfType<LayoutDocumentPane>().FirstOrDefault(p => p.FindParent<LayoutDocumentFloatingWindow>() == null);
                if (pane == null)
                    base.Add(pane = new LayoutDocumentPane());
                return pane;
            }
        }

        public override void Add(ILayoutElement element)
        {
            if (element is LayoutContent)
                FirstDocumentPane.Add(element);
            else
                base.Add(element);
        }

        /// <summary>Drops the panes, groups and floating windows left empty.</summary>
        public void CollectGarbage()
        {
            foreach (var group in this.Descendents().OfType<LayoutGroup>().Reverse().ToList())
            {
                if (group.Children.Count == 0 && group.Parent != null)
                    group.Parent.Children.Remove(group);
                else if (group is LayoutDocumentPaneGroup && group.Children.Count == 1 && group.Parent != null)
                {
                    var index = group.Parent.Children.IndexOf(group);
                    var child = group.Children[0];
                    group.Children.Clear();
                    group.Parent.Children[index] = child;
                    child.Parent = group.Parent;
                }
            }
        }

        internal void OnUpdated()
        {
            Updated?.Invoke(this, EventArgs.Empty);
        }
    }

    public abstract class LayoutContent : LayoutElement, INotifyPropertyChanged
    {
        private string _title;
        private bool _isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raised before the content closes; a handler may cancel it.</summary>
        public event EventHandler<CancelEventArgs> Closing;

        public event EventHandler Closed;

        public string Title
        {
            get { return _title; }
            set { _title = value; OnPropertyChanged("Title"); }
        }

        public object Content { get; set; }
        public object ToolTip { get; set; }

        /// <summary>Selecting a content unselects the others of its pane.</summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected == value)
                    return;
                _isSelected = value;
                if (value && Parent != null)
                    foreach (var other in Parent.Children.OfType<LayoutContent>().Where(c => c != this))
                        other.IsSelected = false;
                OnPropertyChanged("IsSelected");
                Root?.OnUpdated();
            }
        }

        public bool IsFloating
        {
            get { return FindParent<LayoutDocumentFloatingWindow>() != null; }
        }

        /// <summary>
        /// Asks Closing, then takes the content out of the layout that holds it and raises Closed.
        /// </summary>
        public void Close()
        {
            if (Parent == null)
                return;
            var closing = new CancelEventArgs();
            Closing?.Invoke(this, closing);
            if (closing.Cancel || Parent == null)
                return;
            var root = Root;
            Parent.Children.Remove(this);
            Parent = null;
            root?.CollectGarbage();
            Closed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Takes the content out of its pane into a floating window of its own.</summary>
        public void Float()
        {
            var root = Root;
            if (root == null || IsFloating)
                return;
            MoveTo(root, new LayoutDocumentFloatingWindow());
        }

        /// <summary>Puts a floating content back as a document of the first pane.</summary>
        public void DockAsDocument()
        {
            var root = Root;
            if (root == null || !IsFloating)
                return;
            MoveTo(root.FirstDocumentPane, null);
        }

        /// <summary>
        /// Moves the content into a new pane beside its own: side by side (a vertical tab group)
        /// or one above the other (a horizontal one).
        /// </summary>
        public void MoveToNewTabGroup(LayoutOrientation orientation)
        {
            var pane = Parent as LayoutDocumentPane;
            if (pane == null || pane.Parent == null)
                return;
            var group = pane.Parent as LayoutDocumentPaneGroup;
            if (group == null || (group.Orientation != orientation && group.Children.Count > 1))
            {
                var holder = pane.Parent;
                var index = holder.Children.IndexOf(pane);
                group = new LayoutDocumentPaneGroup { Parent = holder };
                holder.Children[index] = group;
                group.Add(pane);
            }
            group.Orientation = orientation;
            var newPane = new LayoutDocumentPane();
            group.InsertChildAt(group.Children.IndexOf(pane) + 1, newPane);
            MoveTo(newPane, null);
        }

        private void MoveTo(LayoutGroup target, LayoutGroup wrapper)
        {
            var root = Root;
            Parent.Children.Remove(this);
            if (wrapper != null)
            {
                wrapper.Add(this);
                target.Add(wrapper);
            }
            else
                target.Add(this);
            _isSelected = false;
            IsSelected = true;
            root.CollectGarbage();
            root.OnUpdated();
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    public class LayoutDocument : LayoutContent
    {
    }

    public static class Extensions
    {
        /// <summary>Every element below the given one, depth first.</summary>
        public static IEnumerable<ILayoutElement> Descendents(this ILayoutElement element)
        {
            var container = element as ILayoutContainer;
            if (container == null)
                yield break;
            foreach (var child in new List<ILayoutElement>(container.Children))
            {
                yield return child;
                foreach (var descendent in child.Descendents())
                    yield return descendent;
            }
        }
    }
}
